using Assets.Scripts.Cores;
using Assets.Scripts.Utility;
using UnityEngine;

public class WH_WeaponItem : MonoBehaviour
{
	public GameObject UnlockCheck;
	public UILabel uiName;

	// An owned weapon, by its isn.
	public void SetItem(long isn, int n)
	{
		uiName.text = Core.Presenter.Get<SFManager>().GetWeaponSpec(isn).weaponName;
	}

	// A catalogue weapon.
	public void SetItem(dfItemInfo info)
	{
		uiName.text = info.itemname;
	}
}
