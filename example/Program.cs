// The host's part: what Unity does for the game. It builds the scenes' objects (the scene files are
// not written), loads "Begin", runs frames until the lobby is up, the game quits or a minute has
// passed, then walks the lobby (warehouse, event icons), and prints the active labels whenever the
// screen changes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Cores.Resources;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	static readonly List<UILabel> labels = new List<UILabel>();
	static string scene, shown;
	static GameObject lobby;

	public static int Main(string[] args)
	{
		int i = Array.IndexOf(args, "--server");
		ResourceManager.VersionServerURL = i >= 0 ? args[i + 1] : "http://127.0.0.1:8080/";
		StandIn.RegisterScene("Begin", BuildBegin);
		StandIn.RegisterScene("Lobby", BuildLobby);
		SceneManager.LoadScene("Begin");

		Stopwatch watch = Stopwatch.StartNew();
		while (true)
		{
			StandIn.RunFrame();
			if (scene == "Lobby" || StandIn.QuitRequested || watch.Elapsed.TotalSeconds > 60)
				break;
			Print(scene);
			Thread.Sleep(10);
		}
		if (scene != "Lobby")
		{
			Print(scene);
			return 1;
		}

		// The lobby's first frame starts it on its main page; then the warehouse's two weapon views and the event icons.
		MainWarehouse warehouse = (MainWarehouse)LobbyUI.instance.pages[(int)ELobbyPage.Warehouse];
		Step("Lobby", () => { });
		Step("Lobby: warehouse, own weapons", () => LobbyUI.instance.ChangeQueuePage(ELobbyPage.Warehouse));
		Step("Lobby: warehouse, catalogue", () =>
		{
			warehouse.uiWeaponToggle[0].value = false;
			warehouse.uiWeaponToggle[1].value = true;
			warehouse.ToggleWeaponTab();
		});
		Step("Lobby: event icons refreshed", () => UnityEngine.Object.FindObjectOfType<EventIconGrid>().RefreshOrderIcons());
		return 0;
	}

	static void Step(string title, Action act)
	{
		act();
		StandIn.RunFrame();
		Print(title);
	}

	// Prints the active labels (the listed ones, then the lobby's in scene order) when they changed.
	static void Print(string title)
	{
		UILabel[] inLobby = lobby ? lobby.transform.GetComponentsInChildren<UILabel>() : new UILabel[0];
		IEnumerable<UILabel> all = labels.Where(l => l && !inLobby.Contains(l)).Concat(inLobby);
		string screen = string.Join("\n", all.Where(l => l.gameObject.activeInHierarchy).Select(l => "  " + l.name + ": " + l.text));
		if (screen != shown)
			Console.WriteLine("[" + title + "]\n" + (shown = screen));
	}

	static UILabel Label(string name, GameObject parent, string text)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		UILabel label = go.AddComponent<UILabel>();
		label.text = text;
		labels.Add(label);
		return label;
	}

	// The boot scene: its script with the login, and the waiting panel with the popup.
	static void BuildBegin()
	{
		scene = "Begin";
		GameObject begin = new GameObject("Begin");
		begin.AddComponent<WebProc_Login>();
		begin.AddComponent<BeginScene>();

		UI_BeforeLoadBundle ui = new GameObject("UI_BeforeLoadBundle").AddComponent<UI_BeforeLoadBundle>();
		GameObject loadWait = new GameObject("LoadWait");
		ui.loadWait = loadWait.AddComponent<LoadWait>();
		ui.loadWait._msgLabel = Label("LoadWait", loadWait, "Now loading");
		ui.popup = new GameObject("Popup");
		ui.popupLabel = Label("Popup", ui.popup, "");
		ui.popup.SetActive(false);
	}

	// The lobby: its user labels, the main page, the warehouse page and the event icons.
	static void BuildLobby()
	{
		scene = "Lobby";
		lobby = new GameObject("Lobby");
		LobbyUI ui = lobby.AddComponent<LobbyUI>();
		ui.uiUSN = Label("USN", lobby, "");
		ui.uiVIPLevel = Label("VIP", lobby, "");
		ui.uiWeaponCount = Label("Weapon count", lobby, "");
		Page<LobbyPage>(ui, ELobbyPage.MainLobby);
		BuildWarehouse(Page<MainWarehouse>(ui, ELobbyPage.Warehouse));

		EventIconGrid icons = Child<EventIconGrid>(lobby, "EventIcons");
		icons.uiGrid = icons.gameObject.AddComponent<UIGrid>();
		icons.eventItemData.Add(new EventIconGrid.stEventIconData { eventType = EventIconGrid.EventDateTIme.Continuous_Attendance, eventIcon = Label("Icon", icons.gameObject, "attendance").gameObject });
		icons.eventItemData.Add(new EventIconGrid.stEventIconData { eventType = EventIconGrid.EventDateTIme.Event_Mission, eventIcon = Label("Icon", icons.gameObject, "event mission").gameObject });
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	// A page starts inactive, so its Awake runs once the scene has wired it and it is entered.
	static T Page<T>(LobbyUI ui, ELobbyPage page) where T : LobbyPage
	{
		GameObject go = new GameObject(page.ToString());
		go.SetActive(false);
		go.transform.parent = lobby.transform;
		T script = go.AddComponent<T>();
		ui.pages[(int)page] = script;
		return script;
	}

	// A pooled list: the view, its grid, and the grid's row template (inactive, with a label named as the row).
	static HM_ScrollGrid ScrollList(GameObject page, string row, out HM_ScrollView view)
	{
		view = Child<HM_ScrollView>(page, row + "s");
		view.poolSize = 10;
		HM_ScrollGrid grid = Child<HM_ScrollGrid>(view.gameObject, "Grid");
		Template(grid.gameObject, row);
		return grid;
	}

	static GameObject Template(GameObject grid, string name)
	{
		GameObject row = new GameObject(name);
		row.SetActive(false);
		row.AddComponent<UILabel>();
		grid.AddComponent<LobbyGrid>().itemTemplate = row;
		return row;
	}

	static void BuildWarehouse(MainWarehouse w)
	{
		GameObject page = w.gameObject;
		w.objTutorial = Label("Tutorial", page, "the warehouse keeps your weapons, items and skins").gameObject;
		w.uiWarehouseToggle = Enum.GetNames(typeof(MainWarehouse.EUIWarehouseType)).Select(tab => Child<UIToggle>(page, tab)).ToArray();
		w.uiWeaponToggle = new[] { Child<UIToggle>(page, "Own"), Child<UIToggle>(page, "Catalogue") };
		w.uiWeaponToggle[0].value = true;
		w.weaponGrid = ScrollList(page, "Weapon", out w.weaponScrollView);
		WH_WeaponItem weapon = w.weaponGrid.GetComponent<LobbyGrid>().itemTemplate.AddComponent<WH_WeaponItem>();
		weapon.uiName = weapon.GetComponent<UILabel>();
		weapon.UnlockCheck = Child<UILabel>(weapon.gameObject, "Lock").gameObject;
		weapon.UnlockCheck.GetComponent<UILabel>().text = "locked";
		w.itemsGrid = ScrollList(page, "Item", out w.itemsScrollView);
		WH_Item item = w.itemsGrid.GetComponent<LobbyGrid>().itemTemplate.AddComponent<WH_Item>();
		item.uiName = item.GetComponent<UILabel>();

		w.uiWeaponTypePopup = Child<UIPopupList>(page, "WeaponType");
		w.uiCollectWeaponTypePopup = Child<UIPopupList>(page, "CatalogueType");
		w.uiCollectWeaponPopup = Child<UIPopupList>(page, "Owned");
		w.uiWeaponTypePopup.onChange.Add(() => w.Click_WeaponType(UIPopupList.current.value));
		w.uiCollectWeaponTypePopup.onChange.Add(() => w.Click_WeaponType(UIPopupList.current.value));
		w.uiCollectWeaponPopup.onChange.Add(() => w.Click_GiveOrder(UIPopupList.current.value));
		w.orderInfo = new[] { new stOrderInfo { uiPopupList = w.uiWeaponTypePopup }, new stOrderInfo { uiPopupList = w.uiCollectWeaponTypePopup } };

		UIGrid skins = Child<UIGrid>(Child<UIScrollView>(page, "Skins").gameObject, "Grid");
		Template(skins.gameObject, "Skin");
		w.objSkinGrid = skins.gameObject;
		w.uiWeaponCurrentCount = Label("Collected", page, "");
		w.uiWeaponTotalCount = Label("Of", page, "");
		w.uiWeaponCountGage = Child<UISlider>(page, "Gauge");
	}
}
