using UnityEngine;

public class LobbyGrid : MonoBehaviour
{
	public GameObject AddItem()
	{
		throw new System.NotImplementedException();
	}

	public void DeleteAllChild()
	{
		throw new System.NotImplementedException();
	}

	public void AddWarehouseSkin(long isn)
	{
		throw new System.NotImplementedException();
	}
}
