namespace Assets.Scripts.User
{
	public class LobbyPlayer
	{
		public EquipData EquipData = new EquipData();
		public CharacterInven CharacterInvenData;

		public WeaponInven[] weaponInvensInfo(User user)
		{
			throw new System.NotImplementedException();
		}

		public long DefultCharacterInvensInfo()
		{
			throw new System.NotImplementedException();
		}
	}
}
