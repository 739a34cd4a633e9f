/// <summary>
/// Weapon rates S through D, valued 0 to 4; None is 5.
/// </summary>
public enum EUIWeaponRate
{
	S,
	A,
	B,
	C,
	D,
	None
}
