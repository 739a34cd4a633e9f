/// <summary>
/// Weapon code and display name pair built by SFManager.GetWeaponSpec.
/// </summary>
public class WeaponSpec
{
	public string itemcode;
	public string weaponName;
}
