/*
 * Plays the reward video through Ad_RewardVideo after a login and a shop list, then checks the
 * purchase that follows: the popup name and message, the protocol sent, and what lands in the
 * user's inventory. Lobby resets the game's, the ads' and Advertisement's shared state, logs in,
 * loads store list 0, and builds the lobby and global UI. It then picks the shop item through
 * SFManager.buyItemId. Watch runs frames until the popup name is neither of the two waiting names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using GameServer;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RewardAdTests : IDisposable
{
	readonly Server server = new Server();
	readonly List<string> urls = new List<string>();
	UILabel weaponCount, popUpName, message;
	User user;

	/// <summary>
	/// Starts a callback-style request on WebProtocols and runs frames until the callback reports,
	/// whatever the outcome.
	/// </summary>
	static void Run(Func<Action<bool>, IEnumerator> request)
	{
		bool? ok = null;
		Core.Presenter.Get<WebProtocols>().StartCoroutine(request(b => ok = b));
		Host.RunUntil(() => ok != null);
	}

	// The README's server data with the given entries replaced; the boot's login and shop list, with its
	// waiting panel kept; the lobby as its scene builds it, and the shop item chosen.
	void Lobby(int buyItemId, string changes = "{}")
	{
		StandIn.Reset();
		StandInAds.Reset();
		Advertisement.StandInReset();
		// xUnit makes a new instance per test, so each test records its own urls from the login
		// onwards.
		server.Served += urls.Add;
		Host.Serve(server, Host.UserData(changes));
		user = Core.Singleton.Get<GameRegistry>().User = new User();
		new GameObject("LoadWait").AddComponent<LoadWait>();
		WebProtocols protocols = Core.Presenter.Get<WebProtocols>();
		Run(protocols.LoginRequest_NEW);
		Run(b => protocols.GetStoreList(0, b));

		LobbyUI lobby = new GameObject("LobbyUI").AddComponent<LobbyUI>();
		lobby.pages[(int)ELobbyPage.MainLobby] = new GameObject("MainLobby").AddComponent<LobbyPage>();
		lobby.uiUSN = lobby.gameObject.AddComponent<UILabel>();
		lobby.uiVIPLevel = lobby.gameObject.AddComponent<UILabel>();
		weaponCount = lobby.uiWeaponCount = new GameObject("Weapons").AddComponent<UILabel>();
		GlobalUI global = new GameObject("GlobalUI").AddComponent<GlobalUI>();
		global.objPopUp = new GameObject("PopUp");
		popUpName = global.uiPopUpName = global.objPopUp.AddComponent<UILabel>();
		message = global.uiMessage = new GameObject("Message").AddComponent<UILabel>();
		StandIn.RunFrame();

		// buyItemId picks what the ad purchase buys, so each test passes the shop id it checks.
		Core.Presenter.Get<SFManager>().buyItemId = buyItemId;
	}

	// The reward ad as the presenter is made, played; frames until its purchase has ended.
	void Watch()
	{
		Core.Presenter.Get<Ad_RewardVideo>().ShowVideoAd();
		Host.RunUntil(() => popUpName.text != "POP_AlphaStop" && popUpName.text != "POP_Stop");
	}

	public void Dispose()
	{
		server.Stop();
	}

	[Fact]
	public void WatchedAdBuysTheWeapon()
	{
		Lobby(2531);
		Watch();
		Assert.Equal("POP_Message", popUpName.text);
		Assert.Equal(Util.GetStringLanguageTable(7048), message.text);
		// The purchase is the last request: its protocol, user 1001 and the chosen item id.
		Assert.EndsWith("u1=" + (int)eProtocol.PROTOCOL_BUY_AD_ITEM + "&u2=1001&u3=2531", urls[^1]);
		WeaponInven weapon = Assert.Single(user.WeaponInvenData);
		Assert.Equal((2101, "AK00301"), (weapon.isn, weapon.itemcode));
		// The lobby's weapon count label is refreshed to the single weapon bought.
		Assert.Equal("1", weaponCount.text);
	}

	[Fact]
	public void RefusedPurchaseShows7052AndKeepsNothing()
	{
		// Only the purchase protocol is overridden, so the login and store list still succeed.
		Lobby(5701, "{\"PROTOCOL_BUY_AD_ITEM\": {\"result\": -57, \"rows\": []}}");
		Watch();
		Assert.Equal(Util.GetStringLanguageTable(7052), message.text);
		Assert.Empty(user.WeaponInvenData);
		Assert.Empty(user.ItemInvenData);
	}

	[Fact]
	public void GachaAdShowsTheResultAndKeepsTheItem()
	{
		Lobby(5521);
		Watch();
		Assert.Equal("POP_GachaResultOne", popUpName.text);
		Assert.Equal("KZ00101", Assert.Single(user.ItemInvenData).itemCode);
	}

	[Fact]
	public void SkippedUnityAdsVideoGivesNoReward()
	{
		Lobby(2531);
		// Both providers are set to fail: the AdMob load fails, and the Unity Ads video reports
		// Skipped.
		StandInAds.FailNextLoad("no fill");
		Advertisement.StandInNextResult(ShowResult.Skipped);
		Watch();
		// The skip path asked AdMob for the next video.
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
		Assert.Null(popUpName.text);
		Assert.Empty(user.WeaponInvenData);
	}

	[Fact]
	public void AdClosedBeforeTheRewardGivesNone()
	{
		Lobby(2531);
		// The ad closes before its reward callback, so no purchase request follows.
		StandInAds.CloseNextBeforeReward();
		Watch();
		Assert.Null(popUpName.text);
		Assert.Empty(user.WeaponInvenData);
	}
}
