using UnityEngine;

public class WH_Item : MonoBehaviour
{
	public void SetItem(long isn)
	{
		throw new System.NotImplementedException();
	}
}
