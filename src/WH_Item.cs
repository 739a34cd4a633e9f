/*
 * Warehouse row that shows the item name for an isn from the user's item list; an unknown isn
 * throws.
 */
using Assets.Scripts.App;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using UnityEngine;

public class WH_Item : MonoBehaviour
{
	public UILabel uiName;

	public void SetItem(long isn)
	{
		ItemInven item = Core.Singleton.Get<GameRegistry>().User.ItemInvenData.Find(i => i.isn == isn);
		uiName.text = Core.Presenter.Get<GameFactory>().GetItemInfo(item.itemCode).itemname;
	}
}
