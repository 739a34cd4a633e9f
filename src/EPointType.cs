/// <summary>
/// Point kinds Weapon, Character and Cartridge; All is 3 and None is 4.
/// </summary>
public enum EPointType {
    Weapon,
    Character,
    Cartridge,
    All,
    None
}
