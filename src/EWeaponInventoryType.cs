/// <summary>
/// Weapon inventory kinds Rifle, Sniper, Rocket and Cartridge; None is 4.
/// </summary>
public enum EWeaponInventoryType {
    
    Rifle,
    Sniper,
    Rocket,
    Cartridge,
    None
}
