using System;
using System.Collections;
using Assets.Scripts.Cores;

public class WebProtocols : Presenter
{
	public IEnumerator LoginRequest_NEW(Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetGameServerIPInfo(Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetUserInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetCharacterInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetWeaponInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetInvenInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator MakeEquipInfo(Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetEquipInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetSkillEquipInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetStarCountInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetEventMissionList(Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetGunRecordInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetFriendList(long usn, FriendTab tab, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator ReadMailList(long usn, bool b, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetDailyVIPReward(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetAttendanceInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetAttendanceContinueInfo(long usn, int eventNo, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetStoreList(int n, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator Load_Popup_ShopItems(Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetDailyBuyInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetActPlayInfo(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetMyClanName(Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetMyClanInfo(Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}

	public IEnumerator GetSendTroopList(long usn, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}
}
