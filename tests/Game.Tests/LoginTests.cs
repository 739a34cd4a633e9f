/*
 * Runs the Begin scene's whole login against a GameServer Server fed with user data plus per-test
 * overrides. It then checks what the registry holds, which protocols were sent, and how failures
 * end. Login resets the singletons, replaces the server, records every served URL, and runs frames
 * until the state is Error or LoginComplete. A registered Lobby scene sets a flag when it loads.
 * Sent turns the recorded URLs back into readable queries with the WebProcessor's key, so it only
 * makes sense once the login has set that key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using GameServer;
using UnityEngine;
using Xunit;

public class LoginTests : IDisposable
{
	/// <summary>
	/// Replaced on every Login call; Dispose stops whichever server is current.
	/// </summary>
	Server server;
	readonly List<string> urls = new List<string>();
	WebProc_Login login;
	bool lobby;

	// The README's user (stubs/GameServer/data.json) with the given entries replaced, the Begin
	// scene as the example builds it, and frames until the login ends.
	eLoginState Login(string changes = "{}")
	{
		StandIn.Reset();
		Core.Singleton.Get<GameRegistry>().User = new User();
		urls.Clear();
		// A server from an earlier Login in the same test is stopped before the new one is served.
		server?.Stop();
		server = new Server();
		server.Served += urls.Add;
		Host.Serve(server, Host.UserData(changes));
		lobby = false;
		StandIn.RegisterScene("Lobby", () => lobby = true);
		login = new GameObject("Begin").AddComponent<WebProc_Login>();
		login.gameObject.AddComponent<BeginScene>();
		Host.BootUI();
		// Both end states stop the loop, so the state is returned for the test to tell them apart.
		Host.RunUntil(() => login._loginState == eLoginState.Error || login._loginState == eLoginState.LoginComplete);
		return login._loginState;
	}

	// The queries the game sent, decrypted, as "PROTOCOL_NAME&u2=..&u3=..".
	List<string> Sent()
	{
		string key = Core.Presenter.Get<WebProcessor>().GetEncryptKey();
		// Only /USER/ paths count, which drops the version-server calls. A query that already
		// starts with u1= is kept; any other is decrypted. The number after u1= then becomes its
		// eProtocol name, and the rest of the query is appended, e.g. u1=N&u2=1001 becomes
		// PROTOCOL_DAILY_VIP_REWARD&u2=1001.
		return urls.Where(u => u.StartsWith("/USER/")).Select(u => u.Split('?')[1]).Select(q => q.StartsWith("u1=") ? q : CryptoAES256.AES_decrypt(q, key))
			.Select(q => (eProtocol)int.Parse(q.Split('&')[0].Substring(3)) + q.Substring(q.Split('&')[0].Length)).ToList();
	}

	public void Dispose()
	{
		server.Stop();
	}

	[Fact]
	public void ReturningUserLogsInAndFillsTheRegistry()
	{
		Assert.Equal(eLoginState.LoginComplete, Login());
		Assert.True(lobby);
		GameRegistry registry = Core.Singleton.Get<GameRegistry>();
		User user = registry.User;
		Assert.Equal(1001, user.USN);
		Assert.False(user.LogInInfo.new_f);
		Assert.Equal(new DateTime(2026, 12, 14, 9, 0, 0), user.dbTime);
		Assert.InRange(registry.nowTime - user.dbTime, TimeSpan.Zero, TimeSpan.FromSeconds(20));
		Assert.Equal(3, user.UserUnlockIndex);
		Assert.Equal(new[] { "AR00501", "AS01101" }, user.WeaponInvenData.Select(w => w.itemcode));
		Assert.Equal(2, user.ItemInvenData.Count);
		Assert.Equal("CZ00101", registry.GetLobbyPlayer(UserSlotType.Master).CharacterInvenData.itemcode);
		Assert.Equal("AS01101", registry.GetLobbyPlayer(UserSlotType.Master).EquipData.b_itemcode);
		Assert.Equal(7, user.eventMissiondata[0].mission_Key);
		Assert.Equal(new DateTime(2026, 12, 31, 23, 59, 59), registry.eventMissionList[7].endDate);
		Assert.Equal(new DateTime(2026, 12, 10), Core.Presenter.Get<SFManager>().GetAttendanceContinueInfo(user.attendance_event_no).startdate);
		// The dispatch slots come from the login data: weapon isn 2002 is in slot 1, and 2001 is
		// in none.
		Assert.Equal(1, UIUtil.GetDispatchSlotForWeapon(2002));
		Assert.Equal(0, UIUtil.GetDispatchSlotForWeapon(2001));
		Assert.Contains("PROTOCOL_DAILY_VIP_REWARD&u2=1001", Sent());
	}

	[Fact]
	public void NewUserTakesTheNewfSteps()
	{
		// With new_f set to 1, the make-equip step runs between inventory info and equip info. Its
		// empty rows still let the login complete.
		Assert.Equal(eLoginState.LoginComplete, Login("{\"PROTOCOL_LOGIN\": {\"result\": 1, \"rows\": [{\"USN\": 5, \"new_f\": 1}]}, \"PROTOCOL_MAKE_EQUIPINFO\": {\"result\": 1, \"rows\": []}}"));
		List<string> sent = Sent();
		Assert.Equal(new[] { "PROTOCOL_LOGIN&u2=D&u3=" + SystemInfo.deviceUniqueIdentifier, "PROTOCOL_USERINFO&u2=5", "PROTOCOL_CHARACTERINFO&u2=5",
			"PROTOCOL_WEAPONINFO&u2=5", "PROTOCOL_INVENINFO&u2=5", "PROTOCOL_MAKE_EQUIPINFO", "PROTOCOL_EQUIPINFO&u2=5" }, sent.Take(7));
		Assert.DoesNotContain("PROTOCOL_SAVE_EQUIPINFO", string.Join(" ", sent));
		Assert.Equal(2, Core.Singleton.Get<GameRegistry>().User.WeaponInvenData.Count);
	}

	[Fact]
	public void FailingStepEndsOnErrorWithItsState()
	{
		Assert.Equal(eLoginState.Error, Login("{\"PROTOCOL_SKILL_EQUIPINFO\": {\"result\": -100, \"rows\": []}}"));
		Assert.Equal((int)eLoginState.GetSkillEquipInfo, login.errLoginState);
		Assert.False(lobby);
		UI_BeforeLoadBundle ui = Core.Presenter.Get<UI_BeforeLoadBundle>();
		Assert.True(ui.popup.activeSelf);
		Assert.Equal(Util.GetStringLanguageTable(10000) + " (" + (int)eLoginState.GetSkillEquipInfo + ")", ui.popupLabel.text);

		// A callback that calls Init and starts again leaves only the new run going.
		urls.Clear();
		int ends = 0;
		WebProc_Login.OnLoginProcCallback again = null;
		// The callback restarts the login from inside its own first end. Exactly two ends means
		// the first run stopped after its callback and only the new run went on.
		again = (eState, isSuccess) =>
		{
			if (++ends == 1)
			{
				login.Init();
				login.StartCoroutine(login.ProcessLogin(again));
			}
		};
		login.Init();
		login.StartCoroutine(login.ProcessLogin(again));
		Host.RunUntil(() => ends >= 2);
		Assert.Equal(2, ends);
		Assert.Equal(2, Sent().Count(q => q.StartsWith("PROTOCOL_LOGIN&")));

		// A failed skin save while auto-equipping ends the login on Error.
		Assert.Equal(eLoginState.Error, Login("{\"PROTOCOL_SAVE_SKIN_EQUIP\": {\"result\": -100, \"rows\": []}}"));
		// The skin save runs inside the weapon-info step, so its failure is reported under
		// GetWeaponInfo.
		Assert.Equal((int)eLoginState.GetWeaponInfo, login.errLoginState);
	}

	[Fact]
	public void AutoEquipSavesOnlyWhenBothWeaponsAndTheSkinAreFound()
	{
		Assert.Equal(eLoginState.LoginComplete, Login());
		// With both weapons and the skin found, the equip save carries u3=0, the two weapon isns
		// and skin 3001. The skin is then saved and selected.
		Assert.Contains("PROTOCOL_SAVE_EQUIPINFO&u2=1001&u3=0&u4=2001&u5=2002&u6=3001", Sent());
		Assert.Contains("PROTOCOL_SAVE_SKIN_EQUIP&u2=1001&u3=3001", Sent());
		Assert.Equal(3001, Core.Singleton.Get<GameRegistry>().User.lSelectedCharacterISN);

		// When only one weapon comes back, no save of either kind is sent.
		Login("{\"PROTOCOL_WEAPONINFO\": {\"result\": 1, \"rows\": [{\"isn\": 2001, \"itemcode\": \"AR00501\"}]}}");
		Assert.DoesNotContain("PROTOCOL_SAVE", string.Join(" ", Sent()));
	}
}
