/// <summary>
/// Equipment check results; the error messages use language row 9180 plus the value.
/// </summary>
public enum ECEquipState
{
	Clear,
	NoMainWeapon,
	ExpiredWeapon,
	ExpiredCharacter,
}
