/*
 * Builds list rows under this transform from copies of itemTemplate. AddWarehouseSkin adds one
 * row, labelled with the item name, for each lobby player whose character has the given isn.
 */
using Assets.Scripts.App;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using UnityEngine;

public class LobbyGrid : MonoBehaviour
{
	// The row every AddItem copies; a skin row names its character on its UILabel.
	public GameObject itemTemplate;

	public GameObject AddItem()
	{
		GameObject row = (GameObject)Instantiate(itemTemplate);
		row.transform.parent = transform;
		row.SetActive(true);
		return row;
	}

	public void DeleteAllChild()
	{
		// Destroy takes effect at frame end, so childCount holds steady during the loop and every
		// child is removed.
		for (int i = 0; i < transform.childCount; ++i)
			Destroy(transform.GetChild(i).gameObject);
	}

	public void AddWarehouseSkin(long isn)
	{
		foreach (LobbyPlayer player in Core.Singleton.Get<GameRegistry>().GetAllLobbyPlayers().Values)
			if (player.CharacterInvenData.isn == isn)
				AddItem().GetComponent<UILabel>().text = Core.Presenter.Get<GameFactory>().GetItemInfo(player.CharacterInvenData.itemcode).itemname;
	}
}
