/*
 * Every public method only builds a Send coroutine, so nothing is sent until the caller runs the
 * returned IEnumerator; the method's own code and arguments, however, run at call time. Send runs
 * ReadyRequest, then Request, then onRows, then EndRequest, then onComplete, starting the nested
 * steps on this presenter. LoginRequest_NEW stores the USN that later calls send. GetCharacterInfo
 * rebuilds the lobby players and drops their EquipData, so GetEquipInfo comes after it. Some
 * loaders clear their target first, while the weapon and item loaders append to what is already
 * there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using UnityEngine;
using JSResult = WebProcessor.JSResult;

/// <summary>
/// The login's web requests. Each sends { protocol number, the caller's parameters } through
/// WebProcessor and keeps the rows that the game reads in GameRegistry and User.
/// </summary>
public class WebProtocols : Presenter
{
	private static GameRegistry Registry
	{
		get { return Core.Singleton.Get<GameRegistry>(); }
	}

	/// <summary>
	/// Sends one request and hands its rows to onRows before the next request can clear them.
	/// A null args goes to the version server (WebProcessor builds that URL itself).
	/// </summary>
	public IEnumerator Send(Action<bool> onComplete, eProtocol protocol, Action<JSResult> onRows, params object[] args)
	{
		WebProcessor webProc = Core.Presenter.Get<WebProcessor>();
		List<string> paramList = null;
		// A call with no trailing arguments gets an empty array, not null, so it still sends the
		// protocol number; only an explicit null, as in GetGameServerIPInfo, sends no parameter
		// list.
		if (args != null)
		{
			// GetUserInfo(42) sends { protocol number, "42" }.
			paramList = new List<string> { ((int)protocol).ToString() };
			// Callers pass bools as 1 or 0; a bool passed here would go out as True or False.
			foreach (object arg in args)
				paramList.Add(arg.ToString());
		}

		// Stays false unless a callback reports success, so a step that never reports counts as a
		// failure.
		bool isSuccess = false;
		yield return StartCoroutine(webProc.ReadyRequest(protocol, paramList, (bSuccess) => isSuccess = bSuccess));
		// Request runs only after a successful ReadyRequest, and its result overwrites isSuccess.
		if (isSuccess)
			yield return StartCoroutine(webProc.Request(3, (bSuccess) => isSuccess = bSuccess));
		// By the time onComplete(true) fires, onRows has already stored the new rows.
		if (isSuccess && onRows != null)
			onRows(webProc.RecvInfo.result);
		// EndRequest runs on failure as well.
		webProc.EndRequest();
		onComplete(isSuccess);
	}

	public IEnumerator LoginRequest_NEW(Action<bool> onComplete)
	{
		WebProcessor webProc = Core.Presenter.Get<WebProcessor>();
		// This and GetLoginType run when LoginRequest_NEW is called, before the coroutine starts.
		webProc.Set_FTT_VersionServerURL();
		return Send(onComplete, eProtocol.PROTOCOL_LOGIN, (rows) =>
		{
			// SFManager and other callers send this USN with later requests.
			Registry.User.USN = rows.GetValue<long>("USN");
			Registry.User.LogInInfo.new_f = rows.GetValue("new_f") == "1";
		}, webProc.GetLoginType(eLoginType.TYPE_DEVICE), SystemInfo.deviceUniqueIdentifier);
	}

	public IEnumerator GetGameServerIPInfo(Action<bool> onComplete)
	{
		WebProcessor webProc = Core.Presenter.Get<WebProcessor>();
		return Send(onComplete, eProtocol.PROTOCOL_INFORMATION_GAMESERVER, (rows) =>
		{
			// The rows are not read here; the URL and key change only after a successful reply.
			webProc.SetServerURL();
			webProc.SetEncryptKey();
		}, null);
	}

	public IEnumerator GetUserInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_USERINFO, (rows) =>
		{
			User user = Registry.User;
			user.dbTime = rows.GetDateTime("dbTime");
			user.VIP_Level = rows.GetValue<int>("VIP_Level");
			user.UserUnlockIndex = rows.GetValue<int>("UserUnlockIndex");
			// Util.IsEscapePenaltyTime compares nowTime with this end time.
			user.escapePenaltyEndTime = rows.GetDateTime("escape_penalty_end");
		}, usn);
	}

	// One row per character; row i is the lobby player of slot i.
	public IEnumerator GetCharacterInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_CHARACTERINFO, (rows) =>
		{
			Dictionary<UserSlotType, LobbyPlayer> players = Registry.GetAllLobbyPlayers();
			// Clearing also drops every slot's EquipData, so GetEquipInfo has to run after this.
			players.Clear();
			for (int i = 0; i < rows.GetIndexLength(); ++i)
			{
				CharacterInven character = new CharacterInven { isn = rows.GetValue<long>("isn", i), itemcode = rows.GetValue("itemcode", i), enddate = rows.GetDateTime("enddate", i) };
				// Three rows fill slots 0, 1 and 2 as UserSlotType casts, with row 0 as Master.
				players.Add((UserSlotType)i, new LobbyPlayer { CharacterInvenData = character });
			}
		}, usn);
	}

	public IEnumerator GetWeaponInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_WEAPONINFO, (rows) =>
		{
			for (int i = 0; i < rows.GetIndexLength(); ++i)
			{
				// Entries are appended; those from an earlier call stay.
				Registry.User.WeaponInvenData.Add(new WeaponInven
				{
					isn = rows.GetValue<long>("isn", i),
					itemcode = rows.GetValue("itemcode", i),
					exp = rows.GetValue<int>("exp", i),
					gun_star = rows.GetValue<int>("gun_star", i),
					enddate = rows.GetDateTime("enddate", i)
				});
			}
		}, usn);
	}

	public IEnumerator GetInvenInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_INVENINFO, (rows) =>
		{
			// The itemcode column fills the itemCode field.
			for (int i = 0; i < rows.GetIndexLength(); ++i)
				Registry.User.ItemInvenData.Add(new ItemInven { isn = rows.GetValue<long>("isn", i), itemCode = rows.GetValue("itemcode", i) });
		}, usn);
	}

	public IEnumerator MakeEquipInfo(Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_MAKE_EQUIPINFO, null);
	}

	// Row i is the equipment of the lobby player of slot i.
	public IEnumerator GetEquipInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_EQUIPINFO, (rows) =>
		{
			for (int i = 0; i < rows.GetIndexLength(); ++i)
			{
				// Each row replaces the slot's whole EquipData; slots without a row keep theirs.
				Registry.GetLobbyPlayer((UserSlotType)i).EquipData = new EquipData
				{
					a_itemcode = rows.GetValue("a_itemcode", i),
					a_isn = rows.GetValue<long>("a_isn", i),
					b_itemcode = rows.GetValue("b_itemcode", i),
					b_isn = rows.GetValue<long>("b_isn", i),
					c_isn = rows.GetValue<long>("c_isn", i)
				};
			}
		}, usn);
	}

	public IEnumerator GetSkillEquipInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_SKILL_EQUIPINFO, (rows) =>
		{
			// The list is cleared, then refilled in row order.
			Registry.User.EquipSkillISN.Clear();
			for (int i = 0; i < rows.GetIndexLength(); ++i)
				Registry.User.EquipSkillISN.Add(rows.GetValue<long>("isn", i));
		}, usn);
	}

	public IEnumerator GetStarCountInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_STARCOUNT_INFO, null, usn);
	}

	public IEnumerator GetEventMissionList(Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_EVENT_MISSION_LIST, (rows) =>
		{
			// The list is cleared, then refilled by indexer, so a repeated mission_Key keeps the
			// last row.
			Registry.eventMissionList.Clear();
			for (int i = 0; i < rows.GetIndexLength(); ++i)
				Registry.eventMissionList[rows.GetValue<int>("mission_Key", i)] = new EventMissionInfo { startDate = rows.GetDateTime("startDate", i), endDate = rows.GetDateTime("endDate", i) };
		});
	}

	/// <summary>
	/// The mission list of one MissionManager kind; only the event missions' rows are read.
	/// </summary>
	public IEnumerator GetMissionInfo(eMissionManager kind, bool b, Action<bool> onComplete)
	{
		User user = Registry.User;
		// Mission and GunMission share this branch and read no rows; GunMission with b true sends
		// PROTOCOL_GUNMISSION_INFO with USN and 1.
		if (kind != eMissionManager.EventMission)
			return Send(onComplete, kind == eMissionManager.Mission ? eProtocol.PROTOCOL_LOAD_MISSION_INFO : eProtocol.PROTOCOL_GUNMISSION_INFO, null, user.USN, b ? 1 : 0);

		return Send(onComplete, eProtocol.PROTOCOL_EVENT_MISSION_INFO, (rows) =>
		{
			// user and its USN were captured when GetMissionInfo was called.
			user.eventMissiondata.Clear();
			for (int i = 0; i < rows.GetIndexLength(); ++i)
				user.eventMissiondata.Add(new EventMissionData { mission_Key = rows.GetValue<int>("mission_Key", i) });
		}, user.USN, b ? 1 : 0);
	}

	public IEnumerator GetGunRecordInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_GUNRECORD_INFO, null, usn);
	}

	public IEnumerator GetFriendList(long usn, FriendTab tab, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_FRIENDLIST, null, usn, (int)tab);
	}

	public IEnumerator ReadMailList(long usn, bool b, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_MAIL_LIST, null, usn, b ? 1 : 0);
	}

	public IEnumerator GetDailyVIPReward(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_DAILY_VIP_REWARD, null, usn);
	}

	public IEnumerator GetAttendanceInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_ATTENDANCE_INFO, (rows) =>
		{
			Registry.User.attendance_event_no = rows.GetValue<int>("attendance_event_no");
		}, usn);
	}

	public IEnumerator GetAttendanceContinueInfo(long usn, int eventNo, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_ATTENDANCE_CONTINUE_INFO, (rows) =>
		{
			// Keyed by eventNo, so a repeat call for the same event replaces the stored dates;
			// SFManager.GetAttendanceContinueInfo reads them back.
			Registry.attendanceContinueInfo[eventNo] = new AttendanceInfo { startdate = rows.GetDateTime("startdate"), enddate = rows.GetDateTime("enddate") };
		}, usn, eventNo);
	}

	public IEnumerator GetStoreList(int n, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_STORE_LIST, (rows) =>
		{
			// The list is cleared, then refilled with only each row's id.
			Registry.shopList.Clear();
			for (int i = 0; i < rows.GetIndexLength(); ++i)
				Registry.shopList.Add(new dfShopInfo { id = rows.GetValue<int>("id", i) });
		}, n);
	}

	public IEnumerator Load_Popup_ShopItems(Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_POPUP_SHOP_ITEMS, null);
	}

	public IEnumerator GetDailyBuyInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_GET_DAILY_BUY_INFO, null, usn);
	}

	public IEnumerator GetActPlayInfo(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_ACTPLAY_INFO, null, usn);
	}

	public IEnumerator GetMyClanName(Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_MY_CLAN_NAME, null);
	}

	public IEnumerator GetMyClanInfo(Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_MY_CLAN_INFO, null);
	}

	// Each row is a dispatched troop: its slot and the isn of the weapon sent with it.
	public IEnumerator GetSendTroopList(long usn, Action<bool> onComplete)
	{
		return Send(onComplete, eProtocol.PROTOCOL_SEND_TROOP_LIST, (rows) =>
		{
			// Keyed by weapon isn, so each weapon maps to one slot and a repeated isn keeps the
			// last row.
			Registry.dispatchSlots.Clear();
			for (int i = 0; i < rows.GetIndexLength(); ++i)
				Registry.dispatchSlots[rows.GetValue<long>("weapon_isn", i)] = rows.GetValue<int>("slot", i);
		}, usn);
	}
}
