namespace Assets.Scripts.User
{
	public class LobbyPlayer
	{
		public EquipData EquipData = new EquipData();
		public CharacterInven CharacterInvenData;

		public WeaponInven[] weaponInvensInfo(User user)
		{
			return user.WeaponInvenData.ToArray();
		}

		// The isn of the player's character, 0 if it has none.
		public long DefultCharacterInvensInfo()
		{
			return CharacterInvenData == null ? 0L : CharacterInvenData.isn;
		}
	}
}
