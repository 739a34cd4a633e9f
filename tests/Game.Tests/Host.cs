using System;
using System.Diagnostics;
using System.IO;
using System.Text.Json.Nodes;
using System.Threading;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Cores.Resources;
using GameServer;
using UnityEngine;

// What the host does for the tests: frames, the server stand-in, the boot scene's panel and popup.
static class Host
{
	// Frames in real time until done, for 10 seconds at most.
	public static void RunUntil(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < 10000)
		{
			StandIn.RunFrame();
			Thread.Sleep(1);
		}
	}

	// The README's user (stubs/GameServer/data.json) with the given entries replaced.
	public static string UserData(string changes = "{}")
	{
		JsonObject data = JsonNode.Parse(File.ReadAllText("data.json")).AsObject();
		foreach (var entry in JsonNode.Parse(changes).AsObject())
			data[entry.Key] = entry.Value.DeepClone();
		return data.ToJsonString();
	}

	// Starts the server on a free loopback port and points the game at it.
	public static void Serve(Server server, string data)
	{
		ResourceManager.VersionServerURL = "http://127.0.0.1:" + server.Start(0, data) + "/";
	}

	public static T Add<T>(GameObject parent = null) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = parent?.transform;
		return go.AddComponent<T>();
	}

	// A component on an inactive object, so the test wires its fields before Awake, as a scene does.
	public static T Unwoken<T>() where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	public static UI_BeforeLoadBundle BootUI()
	{
		UI_BeforeLoadBundle ui = new GameObject("UI").AddComponent<UI_BeforeLoadBundle>();
		ui.loadWait = new GameObject("LoadWait").AddComponent<LoadWait>();
		ui.loadWait._msgLabel = ui.loadWait.gameObject.AddComponent<UILabel>();
		ui.popup = new GameObject("Popup");
		ui.popupLabel = ui.popup.AddComponent<UILabel>();
		ui.popup.SetActive(false);
		return ui;
	}
}
