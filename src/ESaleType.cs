/// <summary>
/// Sale kinds Weapon, Item and Cartridge; None is 3.
/// </summary>
public enum ESaleType {

    Weapon,
    Item,
    Cartridge,
    None
}
