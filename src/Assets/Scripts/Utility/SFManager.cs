using System;
using System.Collections;
using Assets.Scripts.Cores;
using Assets.Scripts.User;

namespace Assets.Scripts.Utility
{
	public class SFManager : Presenter
	{
		public static EWeaponType ParseWeaponType(string itemtype)
		{
			throw new NotImplementedException();
		}

		public static string GetItemtypeFromItemCode(string itemcode)
		{
			throw new NotImplementedException();
		}

		public int GetBuyItemId()
		{
			throw new NotImplementedException();
		}

		public dfShopInfo GetBuyItemInfo()
		{
			throw new NotImplementedException();
		}

		public AttendanceInfo GetAttendanceContinueInfo(int n)
		{
			throw new NotImplementedException();
		}

		public WeaponSpec GetWeaponSpec(long isn)
		{
			throw new NotImplementedException();
		}

		public void Save_Resources_Index(int index)
		{
			throw new NotImplementedException();
		}

		public IEnumerator RequestBuyItem(Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator RequestBuyAdMaterialItem(Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator RequestBuyAdItem(Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator SaveEquipInfo(UserSlotType slot, Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator SaveSkinEuqip(long isn, Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator GetUserInfo(Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator GetCharacterInfo(Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator GetEquipInfo(Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator Get_PvPUserInfo(long usn, Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}

		public IEnumerator GetPlatformFriendInfo(Action<bool> onComplete)
		{
			throw new NotImplementedException();
		}
	}
}
