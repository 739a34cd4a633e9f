/// <summary>
/// Holds a single public constant, MaxNumber, which equals 11.
/// </summary>
public class WeaponSlot
{
	public const int MaxNumber = 11;
}
