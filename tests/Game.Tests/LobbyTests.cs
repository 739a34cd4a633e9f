/*
 * Builds lobby pages by hand the way the scene wires them, fills GameRegistry the way a finished
 * login leaves it, and checks what each page shows. Registry must run before any page is built,
 * because it resets the shared singletons and gives every test the same clock, unlock index and
 * Master lobby player. Warehouse, Lobby and Row assemble the components and inactive row templates
 * that the pages fill. Shown and Locked then read back the active rows. Start presses the
 * game-start button, reads GlobalUI's popup and closes it, so the next check begins with the popup
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using UnityEngine;
using Xunit;

// The lobby's pages as the scene wires them, over a registry filled as the login leaves it.
public class LobbyTests
{
	/// <summary>
	/// One fixed clock is used for the registry's dbTime and for every rental end date, so the day
	/// offsets in W and C compare against the same instant. With days = 0 the rental ends exactly
	/// at Now and is still listed; a negative count has already ended.
	/// </summary>
	static readonly DateTime Now = new DateTime(2026, 12, 14, 9, 0, 0);

	/// <summary>
	/// Builds an owned weapon whose rental ends the given number of days after Now. exp decides the
	/// warehouse's order among plain weapons, and star sets gun_star, which the new-mark test
	/// varies.
	/// </summary>
	static WeaponInven W(long isn, string code, int exp = 0, int days = 0, int star = 0)
	{
		return new WeaponInven { isn = isn, itemcode = code, exp = exp, enddate = Now.AddDays(days), gun_star = star };
	}

	static CharacterInven C(long isn, string code, int days = 0)
	{
		return new CharacterInven { isn = isn, itemcode = code, enddate = Now.AddDays(days) };
	}

	static GameRegistry Registry(params WeaponInven[] weapons)
	{
		// StandIn.Reset runs first so that Core.Singleton hands back fresh state. The collections
		// below are still cleared, so each test sees only the entries it adds.
		StandIn.Reset();
		GameRegistry r = Core.Singleton.Get<GameRegistry>();
		// UserUnlockIndex 3 is the threshold that the locked-weapon asserts depend on.
		r.User = new User { dbTime = Now, UserUnlockIndex = 3 };
		r.User.WeaponInvenData.AddRange(weapons);
		r.GetAllLobbyPlayers().Clear();
		// Every page reads the Master slot, so it always gets a character, CZ00201, whose rental
		// ends at Now.
		r.GetAllLobbyPlayers()[UserSlotType.Master] = new LobbyPlayer { CharacterInvenData = C(9, "CZ00201") };
		r.dispatchSlots.Clear();
		r.attendanceContinueInfo.Clear();
		r.eventMissionList.Clear();
		// With modeIndex 0, game start gets past the check that mode 6 fails.
		r.BattleRoom.modeIndex = 0;
		return r;
	}

	// The active rows' first label, in grid order.
	static string[] Shown(Component grid)
	{
		// Only active children count, because the template and any filtered rows are inactive.
		// Rows are read in child index order.
		return Enumerable.Range(0, grid.transform.childCount).Select(i => grid.transform.GetChild(i).gameObject)
			.Where(go => go.activeSelf).Select(go => go.GetComponent<UILabel>().text).ToArray();
	}

	/// <summary>
	/// The template starts inactive so it never shows as a row itself. The caller adds the item
	/// component and points its uiName at this row's UILabel.
	/// </summary>
	static GameObject Row(GameObject grid)
	{
		GameObject row = new GameObject("row");
		row.SetActive(false);
		row.AddComponent<UILabel>();
		grid.AddComponent<LobbyGrid>().itemTemplate = row;
		return row;
	}

	static HM_ScrollGrid Scroll(out HM_ScrollView view)
	{
		view = Host.Add<HM_ScrollView>();
		// A pool of 10 is more than any list here shows; the catalogue has the most rows, at
		// seven.
		view.poolSize = 10;
		return Host.Add<HM_ScrollGrid>(view.gameObject);
	}

	static MainWarehouse Warehouse()
	{
		MainWarehouse w = Host.Unwoken<MainWarehouse>();
		GameObject go = w.gameObject;
		w.objTutorial = new GameObject();
		w.uiWarehouseToggle = new[] { Host.Add<UIToggle>(), Host.Add<UIToggle>() };
		// The second warehouse tab starts on, so the test can see EnterPage switch back to the
		// first.
		w.uiWarehouseToggle[1].value = true;
		w.uiWeaponToggle = new[] { Host.Add<UIToggle>(), Host.Add<UIToggle>() };
		w.uiWeaponToggle[0].value = true;
		w.weaponGrid = Scroll(out w.weaponScrollView);
		GameObject row = Row(w.weaponGrid.gameObject);
		WH_WeaponItem weapon = row.AddComponent<WH_WeaponItem>();
		weapon.uiName = row.GetComponent<UILabel>();
		// UnlockCheck is a child of the template, so each row carries its own, and Locked reads it
		// per row.
		weapon.UnlockCheck = new GameObject("lock");
		weapon.UnlockCheck.transform.parent = row.transform;
		w.itemsGrid = Scroll(out w.itemsScrollView);
		row = Row(w.itemsGrid.gameObject);
		row.AddComponent<WH_Item>().uiName = row.GetComponent<UILabel>();
		w.uiWeaponTypePopup = Host.Add<UIPopupList>();
		w.uiCollectWeaponTypePopup = Host.Add<UIPopupList>();
		w.uiCollectWeaponPopup = Host.Add<UIPopupList>();
		// The popups are wired as in the scene, each passing UIPopupList.current's value. Setting
		// any popup's value in a test therefore runs its click handler.
		w.uiWeaponTypePopup.onChange.Add(() => w.Click_WeaponType(UIPopupList.current.value));
		w.uiCollectWeaponTypePopup.onChange.Add(() => w.Click_WeaponType(UIPopupList.current.value));
		w.uiCollectWeaponPopup.onChange.Add(() => w.Click_GiveOrder(UIPopupList.current.value));
		w.orderInfo = new[] { new stOrderInfo { uiPopupList = w.uiWeaponTypePopup }, new stOrderInfo { uiPopupList = w.uiCollectWeaponTypePopup } };
		// The skin grid is a plain UIGrid under a UIScrollView, not an HM_ScrollGrid. Row gives it
		// a LobbyGrid directly, and Shown reads its transform.
		w.objSkinGrid = Host.Add<UIGrid>(Host.Add<UIScrollView>().gameObject).gameObject;
		Row(w.objSkinGrid);
		w.uiWeaponTotalCount = Host.Add<UILabel>();
		w.uiWeaponCurrentCount = Host.Add<UILabel>();
		w.uiWeaponCountGage = Host.Add<UISlider>();
		return w;
	}

	static bool Locked(MainWarehouse w, string name)
	{
		// Single throws unless exactly one row carries the name, so this also checks that the name
		// is shown once.
		return w.weaponGrid.GetComponentsInChildren<WH_WeaponItem>().Single(i => i.uiName.text == name).UnlockCheck.activeSelf;
	}

	[Fact]
	public void Warehouse_ListsOwnedWeaponsSortedFilteredAndCounted()
	{
		GameRegistry r = Registry(W(1, "AR00501", 10), W(2, "AS01101", 50), W(3, "AM00201"), W(4, "AK00301", 5), W(5, "AR01001", 99, -1), W(6, "AG00101", 1));
		// b_isn 3 equips AM00201, which is why it leads the list.
		r.GetLobbyPlayer(UserSlotType.Master).EquipData.b_isn = 3;
		// dispatchSlots is keyed by weapon isn, so isn 4 (AK00301) counts as dispatched and comes
		// second.
		r.dispatchSlots[4] = 1;
		MainWarehouse w = Warehouse();

		w.EnterPage();

		// Equipped, dispatched, then by exp; the ended rental is left out; AG00101's unlock index 5 is above the user's 3.
		Assert.Equal(new[] { "Hammer AM-2", "Bulldog AK-3", "Falcon AS-11", "Ranger AR-5", "Viper AG-1" }, Shown(w.weaponGrid));
		Assert.True(Locked(w, "Viper AG-1"));
		Assert.False(Locked(w, "Falcon AS-11"));
		Assert.Equal(new[] { true, false }, w.uiWarehouseToggle.Select(t => t.value));
		// 8 unlocked weapons in the catalogue, 5 owned and running.
		Assert.Equal(new[] { "8", "5" }, new[] { w.uiWeaponTotalCount.text, w.uiWeaponCurrentCount.text });
		// The gauge is owned-and-running over the catalogue total: 5 / 8 = 0.625.
		Assert.Equal(5f / 8f, w.uiWeaponCountGage.value);

		// Choosing the type at language entry 287 leaves only AK00301, which shows that the
		// popup's onChange reran the owned list's filter.
		w.uiWeaponTypePopup.value = Util.GetStringLanguageTable(287);
		Assert.Equal(new[] { "Bulldog AK-3" }, Shown(w.weaponGrid));
	}

	[Fact]
	public void Warehouse_CatalogueShowsOwnedAndNotOwned()
	{
		// AR01001's rental has ended, yet it still appears in the catalogue.
		Registry(W(1, "AR00501"), W(2, "AG00101"), W(3, "AR01001", 0, -1));
		MainWarehouse w = Warehouse();
		w.EnterPage();
		// No handler is added to these toggles here, so ToggleWeaponTab is called by hand after
		// they flip.
		w.uiWeaponToggle[0].value = false;
		w.uiWeaponToggle[1].value = true;

		w.ToggleWeaponTab();

		// By buy limit, then factory index; the practice weapon AS02001 and the locked AR09901 are not offered.
		Assert.Equal(new[] { "Ranger AR-5", "Falcon AS-11", "Rental AR-10", "Bulldog AK-3", "Hammer AM-2", "Ranger AR-7", "Viper AG-1" }, Shown(w.weaponGrid));
		Assert.True(Locked(w, "Viper AG-1"));
		// The value at entry 7124 leaves exactly the three owned codes, including the ended rental
		// AR01001. Entry 7125 leaves the other four. Catalogue order is kept in both.
		w.uiCollectWeaponPopup.value = Util.GetStringLanguageTable(7124);
		Assert.Equal(new[] { "Ranger AR-5", "Rental AR-10", "Viper AG-1" }, Shown(w.weaponGrid));
		w.uiCollectWeaponPopup.value = Util.GetStringLanguageTable(7125);
		Assert.Equal(new[] { "Falcon AS-11", "Bulldog AK-3", "Hammer AM-2", "Ranger AR-7" }, Shown(w.weaponGrid));
	}

	[Fact]
	public void Warehouse_ListsItemsOfTheListedPrefixesAndRunningSkins()
	{
		GameRegistry r = Registry();
		string[] codes = { "FD00101", "FZ00101", "FZ00201", "KZ00901", "TK00101", "CZ00101" };
		for (int i = 0; i < codes.Length; ++i)
			r.User.ItemInvenData.Add(new ItemInven { isn = 100 + i, itemCode = codes[i] });
		// Slot 1's character rental ended a day ago, so only the Master's and slot 2's characters
		// are expected as skins.
		r.GetAllLobbyPlayers()[(UserSlotType)1] = new LobbyPlayer { CharacterInvenData = C(10, "CZ00301", -1) };
		r.GetAllLobbyPlayers()[(UserSlotType)2] = new LobbyPlayer { CharacterInvenData = C(11, "CZ00101") };
		MainWarehouse w = Warehouse();

		w.EnterPage();

		// FZ only as 6201; the practice skill KZ00901 is left out.
		Assert.Equal(new[] { "Field dressing", "Nickname change", "Match ticket" }, Shown(w.itemsGrid));
		Assert.Equal(new[] { "Commando", "Recruit" }, Shown(w.objSkinGrid.transform));
	}

	[Fact]
	public void EventIcons_ShowStartedEventsByStartDate()
	{
		GameRegistry r = Registry();
		// Both events are running at Now. The user's mission data carries key 7, matching the
		// event list entry.
		r.attendanceContinueInfo[1] = new AttendanceInfo { startdate = Now.AddDays(-2), enddate = Now.AddDays(5) };
		r.eventMissionList[7] = new EventMissionInfo { startDate = Now.AddDays(-5), endDate = Now.AddDays(5) };
		r.User.eventMissiondata.Add(new EventMissionData { mission_Key = 7 });
		EventIconGrid grid = Host.Add<EventIconGrid>();
		grid.uiGrid = Host.Add<UIGrid>();
		// The icons are created and parented in attendance-then-mission order. The asserted order
		// therefore shows that RefreshOrderIcons re-sorted the children by start date: the mission
		// started five days ago, the attendance two.
		foreach (EventIconGrid.EventDateTIme type in new[] { EventIconGrid.EventDateTIme.Continuous_Attendance, EventIconGrid.EventDateTIme.Event_Mission })
			grid.eventItemData.Add(new EventIconGrid.stEventIconData { eventType = type, eventIcon = new GameObject(type.ToString()) });
		foreach (var icon in grid.eventItemData)
			icon.eventIcon.transform.parent = grid.uiGrid.transform;

		grid.RefreshOrderIcons();
		Assert.Equal(new[] { "Event_Mission", "Continuous_Attendance" }, Enumerable.Range(0, 2).Select(i => grid.uiGrid.transform.GetChild(i).name));
		Assert.True(grid.uiGrid.transform.GetChild(1).gameObject.activeSelf);

		// The same info object is edited in place, so the second refresh must reread the end dates
		// rather than keep its earlier result.
		r.attendanceContinueInfo[1].enddate = Now.AddDays(-1);
		grid.RefreshOrderIcons();
		Assert.False(grid.uiGrid.transform.Find("Continuous_Attendance").gameObject.activeSelf);
		Assert.True(grid.uiGrid.transform.Find("Event_Mission").gameObject.activeSelf);
	}

	static MultiPvP Lobby(GameRegistry r)
	{
		// A single UILabel serves as USN, VIP level and weapon count, since these tests never read
		// them. GlobalUI's popup starts hidden, and one frame runs before LobbyUI switches to the
		// MultiPVP page that is returned.
		LobbyUI ui = Host.Add<LobbyUI>();
		ui.uiUSN = ui.uiVIPLevel = ui.uiWeaponCount = Host.Add<UILabel>();
		ui.pages[(int)ELobbyPage.MainLobby] = Host.Add<LobbyPage>();
		ui.pages[(int)ELobbyPage.Inventory] = Host.Add<LobbyPage>();
		MultiPvP pvp = Host.Add<MultiPvP>();
		pvp.skillTab = Host.Add<Skill_Tab>(pvp.gameObject);
		pvp.objNewInvenMark = new GameObject("new");
		ui.pages[(int)ELobbyPage.MultiPVP] = pvp;
		GlobalUI g = Host.Add<GlobalUI>();
		g.objPopUp = new GameObject("popup");
		g.objPopUp.SetActive(false);
		g.uiPopUpName = Host.Add<UILabel>(g.objPopUp);
		g.uiMessage = Host.Add<UILabel>(g.objPopUp);
		StandIn.RunFrame();
		ui.ChangeQueuePage(ELobbyPage.MultiPVP);
		return pvp;
	}

	// Starts the game and closes the popup it opened: what the popup showed.
	static string Start(MultiPvP pvp)
	{
		pvp.OnClick_GameStart();
		GlobalUI g = GlobalUI.instance;
		// A closed popup reads as "none". An opened popup with an empty message still yields its
		// name followed by ": ", as the matchmaking case shows.
		string shown = g.objPopUp.activeSelf ? g.uiPopUpName.text + ": " + g.uiMessage.text : "none";
		// Closing here lets each later check in the same test open the popup afresh.
		g.PopUpClose();
		Assert.False(g.objPopUp.activeSelf);
		return shown;
	}

	/// <summary>
	/// Builds the text that a failed check shows: the POP_Message popup with the given language
	/// table entry as its message.
	/// </summary>
	static string Message(int index)
	{
		return "POP_Message: " + Util.GetStringLanguageTable(index);
	}

	[Fact]
	public void GameStart_StopsAtTheFirstFailingCheckWithItsMessage()
	{
		// Weapon 2's rental has ended. a_isn 1 with code AR00501 is a valid primary, so each step
		// below breaks one condition and restores the earlier ones before moving on.
		GameRegistry r = Registry(W(1, "AR00501"), W(2, "AR01001", 0, -1));
		r.User.ItemInvenData.Add(new ItemInven { isn = 50, itemCode = "KZ00901" });
		EquipData equip = r.GetLobbyPlayer(UserSlotType.Master).EquipData;
		equip.a_itemcode = "AR00501";
		equip.a_isn = 1;
		MultiPvP pvp = Lobby(r);

		r.User.escapePenaltyEndTime = Now.AddHours(1);
		Assert.Equal(Message(9180), Start(pvp));
		// A penalty that ends exactly at Now no longer blocks the start.
		r.User.escapePenaltyEndTime = Now;
		r.BattleRoom.modeIndex = 6;
		Assert.Equal(Message(9172), Start(pvp));
		// The mode is still 6 here, so the same message appears with an empty primary code.
		equip.a_itemcode = "";
		Assert.Equal(Message(9172), Start(pvp));
		equip.a_itemcode = "AR00501";
		r.BattleRoom.modeIndex = 0;
		r.User.EquipSkillISN.Add(50);
		Assert.Equal(Message(9086), Start(pvp));
		r.User.EquipSkillISN.Clear();
		// isn 7 matches no owned weapon.
		equip.a_isn = 7;
		Assert.Equal(Message(9181), Start(pvp));
		equip.a_isn = 1;
		// isn 2 is AR01001, whose rental ended a day ago.
		equip.b_isn = 2;
		Assert.Equal(Message(9182), Start(pvp));
		equip.b_isn = 0;
		r.GetLobbyPlayer(UserSlotType.Master).CharacterInvenData = C(9, "CZ00301", -1);
		Assert.Equal(Message(9183), Start(pvp));
		// A character rental ending tomorrow passes, so the final start opens matchmaking.
		r.GetLobbyPlayer(UserSlotType.Master).CharacterInvenData = C(9, "CZ00301", 1);

		Assert.Equal("POP_MatchMaking: ", Start(pvp));
	}

	[Fact]
	public void NewMarkShowsAnUpgradableWeaponAndInvenChangesThePage()
	{
		// The mark appears only once a second AR00501 at star 2 exists; two copies at different
		// stars are not enough.
		GameRegistry r = Registry(W(1, "AR00501", 0, 0, 1), W(2, "AR00501", 0, 0, 2));
		MultiPvP pvp = Lobby(r);
		pvp.UpdateNewMark();
		Assert.False(pvp.objNewInvenMark.activeSelf);
		r.User.WeaponInvenData.Add(W(3, "AR00501", 0, 0, 2));
		pvp.UpdateNewMark();
		Assert.True(pvp.objNewInvenMark.activeSelf);

		// OnClick_Inven hides the MultiPVP page and activates the page it is given.
		pvp.OnClick_Inven(ELobbyPage.Inventory);
		Assert.False(pvp.gameObject.activeSelf);
		Assert.True(LobbyUI.instance.pages[(int)ELobbyPage.Inventory].gameObject.activeSelf);
	}
}
