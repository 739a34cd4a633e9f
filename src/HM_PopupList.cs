/*
 * Extends the NGUI popup list by deactivating customItemPrefab on Awake, so it stays an inactive
 * template; Show defers wholly to the base list.
 */
using UnityEngine;
using System.Collections.Generic;
[ExecuteInEditMode()]
[AddComponentMenu("NGUI/Interaction/HM_PopupList")]
public class HM_PopupList : UIPopupList
{

	public GameObject customItemPrefab;


	
	
	protected Dictionary<string, GameObject> customItems = new Dictionary<string, GameObject>();




	// Use this for initialization
	protected void Awake () {
		if (customItemPrefab != null) {
			customItemPrefab.SetActive (false);
		}
	}






	public override void Show()
	{
		base.Show();
	}
}
