using Assets.Scripts.Cores;
using Assets.Scripts.User;
using UnityEngine;

public class LobbyUI : MonoBehaviour
{
	public static LobbyUI instance;
	public bool isInitLobby;

	// The lobby's pages, indexed by ELobbyPage; a page the scene lacks stays null.
	public LobbyPage[] pages = new LobbyPage[(int)ELobbyPage.Count];
	public UILabel uiUSN;
	public UILabel uiVIPLevel;
	public UILabel uiWeaponCount;

	LobbyPage currentPage;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		foreach (LobbyPage page in pages)
			if (page != null)
				page.gameObject.SetActive(false);
		ChangeQueuePage(ELobbyPage.MainLobby);
		MatchingUserInfo();
		isInitLobby = true;
	}

	// A weapon can be upgraded when another copy of it, of the same star, is owned to feed it.
	public bool InvenUpgradeCheck()
	{
		var weapons = Core.Singleton.Get<GameRegistry>().User.WeaponInvenData;
		return weapons.Exists(a => weapons.Exists(b => b != a && b.itemcode == a.itemcode && b.gun_star == a.gun_star));
	}

	public void ChangeQueuePage(ELobbyPage page)
	{
		if (currentPage != null)
			currentPage.gameObject.SetActive(false);
		currentPage = pages[(int)page];
		currentPage.EnterPage();
	}

	public void MatchingUserInfo()
	{
		User user = Core.Singleton.Get<GameRegistry>().User;
		uiUSN.text = user.USN.ToString();
		uiVIPLevel.text = user.VIP_Level.ToString();
		uiWeaponCount.text = user.WeaponInvenData.Count.ToString();
	}

	public void UpdatePage()
	{
		currentPage.UpdatePage();
	}
}
