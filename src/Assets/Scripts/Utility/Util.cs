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
			throw new System.NotImplementedException();
		}

		public static bool IsExpiryItem(string itemcode)
		{
			throw new System.NotImplementedException();
		}

		public static bool IsEquip(long isn)
		{
			throw new System.NotImplementedException();
		}

		public static bool IsPracticeSkill(int factoryIndex)
		{
			throw new System.NotImplementedException();
		}

		public static bool IsEscapePenaltyTime(bool bShowMessage)
		{
			throw new System.NotImplementedException();
		}

		public static bool IsSniperModePlay()
		{
			throw new System.NotImplementedException();
		}

		public static bool IsTrainingModePlay()
		{
			return GetCurrModeInfo().modeType == eModeType.Training;
		}

		public static ECEquipState Check_MyEquipState()
		{
			throw new System.NotImplementedException();
		}

		public static void ShowEquipStateErrorMessage(ECEquipState state)
		{
			throw new System.NotImplementedException();
		}

		public static dfModeInfo GetCurrModeInfo()
		{
			int modeIndex = Cores.Core.Singleton.Get<User.GameRegistry>().BattleRoom.modeIndex;
			return Cores.Core.Presenter.Get<App.GameFactory>().GetFactoryItem<dfModeInfo>(modeIndex);
		}
	}
}
