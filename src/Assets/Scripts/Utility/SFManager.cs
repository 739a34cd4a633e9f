/*
 * Shop, inventory and user-request helpers built on WebProtocols and the registry's current user.
 * Protocols and User are looked up again on every access. Most methods return a coroutine that
 * does nothing until the caller runs it. Their arguments, such as USN and buyItemId, are read when
 * the method is called, so buyItemId must be set before a Request method is called. Bought rows go
 * straight into the user's weapon or item lists on success.
 */
using System;
using System.Collections;
using Assets.Scripts.App;
using Assets.Scripts.Cores;
using Assets.Scripts.User;

namespace Assets.Scripts.Utility
{
	public class SFManager : Presenter
	{
		private static WebProtocols Protocols
		{
			get { return Core.Presenter.Get<WebProtocols>(); }
		}

		private static User.User User
		{
			get { return Core.Singleton.Get<GameRegistry>().User; }
		}

		public static EWeaponType ParseWeaponType(string itemtype)
		{
			// WeaponEnumType's five weapon kinds line up with EWeaponType's by position.
			WeaponEnumType type;
			// TryParse is case-sensitive and also takes numeric text; values at or past ALL give
			// None.
			if (!Enum.TryParse(itemtype, out type) || type >= WeaponEnumType.ALL)
				return EWeaponType.None;
			return (EWeaponType)(int)type;
		}

		public static string GetItemtypeFromItemCode(string itemcode)
		{
			// Codes shorter than two characters give null; "AB123" gives "AB".
			if (itemcode == null || itemcode.Length < 2)
				return null;
			return itemcode.Substring(0, 2);
		}

		// The shop item to buy; the screen offering it sets it.
		public int buyItemId;

		public int GetBuyItemId()
		{
			return buyItemId;
		}

		public dfShopInfo GetBuyItemInfo()
		{
			// Null when shopList has no row with that id, as before GetStoreList fills it.
			return Core.Singleton.Get<GameRegistry>().shopList.Find(s => s.id == buyItemId);
		}

		public AttendanceInfo GetAttendanceContinueInfo(int n)
		{
			AttendanceInfo info;
			// TryGetValue leaves info null for an event number not yet loaded by
			// WebProtocols.GetAttendanceContinueInfo.
			Core.Singleton.Get<GameRegistry>().attendanceContinueInfo.TryGetValue(n, out info);
			return info;
		}

		public WeaponSpec GetWeaponSpec(long isn)
		{
			// An isn absent from the weapon list makes Find return null, and weapon.itemcode then
			// throws.
			WeaponInven weapon = User.WeaponInvenData.Find(w => w.isn == isn);
			return new WeaponSpec { itemcode = weapon.itemcode, weaponName = Core.Presenter.Get<GameFactory>().GetItemInfo(weapon.itemcode).itemname };
		}

		public void Save_Resources_Index(int index)
		{
			// Unlike the other requests, this starts its own coroutine and ignores the result.
			StartCoroutine(Protocols.Send((bSuccess) => { }, eProtocol.PROTOCOL_SAVE_RESOURCES_INDEX, null, User.USN, index));
		}

		public IEnumerator RequestBuyItem(Action<bool> onComplete)
		{
			return Buy(eProtocol.PROTOCOL_BUY_ITEM, onComplete);
		}

		public IEnumerator RequestBuyAdMaterialItem(Action<bool> onComplete)
		{
			return Buy(eProtocol.PROTOCOL_BUY_AD_MATERIAL_ITEM, onComplete);
		}

		public IEnumerator RequestBuyAdItem(Action<bool> onComplete)
		{
			return Buy(eProtocol.PROTOCOL_BUY_AD_ITEM, onComplete);
		}

		// Buys the chosen shop item; each row of the answer (isn, itemcode) goes to the weapons when the
		// item table calls it a weapon (itemtype "A"), else to the items.
		private IEnumerator Buy(eProtocol protocol, Action<bool> onComplete)
		{
			// Inventory rows are added only on success, and before onComplete runs.
			return Protocols.Send(onComplete, protocol, (rows) =>
			{
				for (int i = 0; i < rows.GetIndexLength(); ++i)
				{
					long isn = rows.GetValue<long>("isn", i);
					string itemcode = rows.GetValue("itemcode", i);
					if (Core.Presenter.Get<GameFactory>().GetItemInfo(itemcode).itemtype == "A")
						User.WeaponInvenData.Add(new WeaponInven { isn = isn, itemcode = itemcode });
					else
						User.ItemInvenData.Add(new ItemInven { isn = isn, itemCode = itemcode });
				}
			}, User.USN, buyItemId);
		}

		public IEnumerator SaveEquipInfo(UserSlotType slot, Action<bool> onComplete)
		{
			// Sends the slot number, then the a, b and c isns of that slot's current EquipData.
			EquipData equip = Core.Singleton.Get<GameRegistry>().GetLobbyPlayer(slot).EquipData;
			return Protocols.Send(onComplete, eProtocol.PROTOCOL_SAVE_EQUIPINFO, null, User.USN, (int)slot, equip.a_isn, equip.b_isn, equip.c_isn);
		}

		public IEnumerator SaveSkinEuqip(long isn, Action<bool> onComplete)
		{
			return Protocols.Send(onComplete, eProtocol.PROTOCOL_SAVE_SKIN_EQUIP, null, User.USN, isn);
		}

		public IEnumerator GetUserInfo(Action<bool> onComplete)
		{
			return Protocols.GetUserInfo(User.USN, onComplete);
		}

		public IEnumerator GetCharacterInfo(Action<bool> onComplete)
		{
			return Protocols.GetCharacterInfo(User.USN, onComplete);
		}

		public IEnumerator GetEquipInfo(Action<bool> onComplete)
		{
			return Protocols.GetEquipInfo(User.USN, onComplete);
		}

		public IEnumerator Get_PvPUserInfo(long usn, Action<bool> onComplete)
		{
			// usn can be any user's; the serialized rows go to PopPvPUserInfo.PvP_MyInfo.rows.
			return Protocols.Send(onComplete, eProtocol.PROTOCOL_GET_PVP_INFO, (rows) => PopPvPUserInfo.PvP_MyInfo.rows = rows.Serialize(), usn);
		}

		public IEnumerator GetPlatformFriendInfo(Action<bool> onComplete)
		{
			return Protocols.Send(onComplete, eProtocol.PROTOCOL_PLATFORM_FRIEND_INFO, null, User.USN);
		}
	}
}
