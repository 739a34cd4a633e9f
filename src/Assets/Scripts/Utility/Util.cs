/*
 * Static checks and lookups that join GameFactory tables with GameRegistry state.
 * Check_MyEquipState finds the first problem with the Master slot's gear, and
 * ShowEquipStateErrorMessage turns that state into a language row, so the two are used as a pair.
 * The mode checks read the row for the battle room's current mode.
 */
namespace Assets.Scripts.Utility
{
	public static class Util
	{
		// A missing row gives an empty text.
		public static string GetStringLanguageTable(int index)
		{
			Csv.Struct.dfLanguageInfo row = Cores.Core.Presenter.Get<App.GameFactory>().GetFactoryItem<Csv.Struct.dfLanguageInfo>(index);
			return row == null ? string.Empty : row.text;
		}

		public static void InitRadioBtnControl(UIToggle[] toggles, int index, bool b)
		{
			// Only the toggle at index is turned on; an out-of-range index turns them all off.
			for (int i = 0; i < toggles.Length; ++i)
				toggles[i].value = i == index;
		}

		public static bool IsExpiryItem(string itemcode)
		{
			// usetype "T" marks a time-limited item, which ends at its enddate.
			return Cores.Core.Presenter.Get<App.GameFactory>().GetItemInfo(itemcode).usetype == "T";
		}

		public static bool IsEquip(long isn)
		{
			// Only the a and b isns of each lobby player count; c_isn is not checked.
			foreach (User.LobbyPlayer player in Cores.Core.Singleton.Get<User.GameRegistry>().GetAllLobbyPlayers().Values)
				if (player.EquipData.a_isn == isn || player.EquipData.b_isn == isn)
					return true;
			return false;
		}

		/// <summary>
		/// The row is looked up by factory index, not by item code.
		/// </summary>
		public static bool IsPracticeSkill(int factoryIndex)
		{
			// usetype "P" marks a practice item, which is not for real play.
			return Cores.Core.Presenter.Get<App.GameFactory>().GetFactoryItem<dfItemInfo>(factoryIndex).usetype == "P";
		}

		public static bool IsEscapePenaltyTime(bool bShowMessage)
		{
			User.User user = Cores.Core.Singleton.Get<User.GameRegistry>().User;
			// The penalty lasts while nowTime is before the end time; reaching the end time counts
			// as over.
			if (user.nowTime >= user.escapePenaltyEndTime)
				return false;
			if (bShowMessage)
				GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, GetStringLanguageTable(9180));
			return true;
		}

		public static bool IsSniperModePlay()
		{
			return GetCurrModeInfo().modeType == eModeType.Sniper;
		}

		public static bool IsTrainingModePlay()
		{
			return GetCurrModeInfo().modeType == eModeType.Training;
		}

		public static ECEquipState Check_MyEquipState()
		{
			User.GameRegistry registry = Cores.Core.Singleton.Get<User.GameRegistry>();
			User.LobbyPlayer player = registry.GetLobbyPlayer(User.UserSlotType.Master);
			WeaponInven main = registry.User.WeaponInvenData.Find(w => w.isn == player.EquipData.a_isn);
			WeaponInven sub = registry.User.WeaponInvenData.Find(w => w.isn == player.EquipData.b_isn);
			// Checks run in order and only the first failure is reported: a missing main weapon,
			// then an expired weapon, then an expired character.
			if (main == null)
				return ECEquipState.NoMainWeapon;
			// A missing sub weapon is allowed; only a sub weapon that exists can have ended.
			if (IsEnded(main.itemcode, main.enddate) || (sub != null && IsEnded(sub.itemcode, sub.enddate)))
				return ECEquipState.ExpiredWeapon;
			if (IsEnded(player.CharacterInvenData.itemcode, player.CharacterInvenData.enddate))
				return ECEquipState.ExpiredCharacter;
			return ECEquipState.Clear;
		}

		static bool IsEnded(string itemcode, System.DateTime enddate)
		{
			// Only time-limited items end, and a nowTime equal to enddate counts as ended.
			return IsExpiryItem(itemcode) && Cores.Core.Singleton.Get<User.GameRegistry>().User.nowTime >= enddate;
		}

		/// <summary>
		/// NoMainWeapon (1) gives row 9181, ExpiredWeapon (2) gives 9182, and ExpiredCharacter (3)
		/// gives 9183.
		/// </summary>
		public static void ShowEquipStateErrorMessage(ECEquipState state)
		{
			// The language rows 9181 on follow ECEquipState's order after Clear.
			GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, GetStringLanguageTable(9180 + (int)state));
		}

		public static dfModeInfo GetCurrModeInfo()
		{
			int modeIndex = Cores.Core.Singleton.Get<User.GameRegistry>().BattleRoom.modeIndex;
			// Null when no mode row has the battle room's modeIndex.
			return Cores.Core.Presenter.Get<App.GameFactory>().GetFactoryItem<dfModeInfo>(modeIndex);
		}
	}
}
