// The host's part: what Unity does for the game. It builds the scenes' objects (the scene files are
// not written), loads "Begin", runs frames until the lobby is up, the game quits or a minute has
// passed, and prints the active labels whenever the screen changes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Cores;
using Assets.Scripts.Cores.Resources;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	static readonly List<UILabel> labels = new List<UILabel>();
	static string scene;

	public static int Main(string[] args)
	{
		int i = Array.IndexOf(args, "--server");
		ResourceManager.VersionServerURL = i >= 0 ? args[i + 1] : "http://127.0.0.1:8080/";
		StandIn.RegisterScene("Begin", BuildBegin);
		StandIn.RegisterScene("Lobby", BuildLobby);
		SceneManager.LoadScene("Begin");

		string shown = null;
		Stopwatch watch = Stopwatch.StartNew();
		while (true)
		{
			StandIn.RunFrame();
			string screen = string.Join("\n", labels.Where(l => l && l.gameObject.activeInHierarchy).Select(l => "  " + l.name + ": " + l.text));
			if (screen != shown)
				Console.WriteLine("[" + scene + "]\n" + (shown = screen));
			if (scene == "Lobby" || StandIn.QuitRequested || watch.Elapsed.TotalSeconds > 60)
				break;
			Thread.Sleep(10);
		}
		return scene == "Lobby" ? 0 : 1;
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

	// The lobby, for now a few labels with the user's info.
	static void BuildLobby()
	{
		scene = "Lobby";
		GameRegistry registry = Core.Singleton.Get<GameRegistry>();
		User user = registry.User;
		EquipData equip = registry.GetLobbyPlayer(UserSlotType.Master).EquipData;
		SFManager sf = Core.Presenter.Get<SFManager>();
		GameObject lobby = new GameObject("Lobby");
		Label("User", lobby, "USN " + user.USN + ", VIP " + user.VIP_Level + ", server time " + user.nowTime.ToString("yyyy-MM-dd HH:mm"));
		Label("Weapons", lobby, string.Join(", ", user.WeaponInvenData.Select(w => w.itemcode + " " + sf.GetWeaponSpec(w.isn).weaponName)));
		Label("Equipped", lobby, equip.a_itemcode + " / " + equip.b_itemcode + ", character " + registry.GetLobbyPlayer(UserSlotType.Master).CharacterInvenData.itemcode);
		Label("Items", lobby, string.Join(", ", user.ItemInvenData.Select(item => item.itemCode)));
	}
}
