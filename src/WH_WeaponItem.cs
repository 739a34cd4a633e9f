using UnityEngine;

public class WH_WeaponItem : MonoBehaviour
{
	public GameObject UnlockCheck;

	public void SetItem(long isn, int n)
	{
		throw new System.NotImplementedException();
	}

	public void SetItem(dfItemInfo info)
	{
		throw new System.NotImplementedException();
	}
}
