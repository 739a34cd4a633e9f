/// <summary>
/// Item kinds; Count is 5, the number of kinds listed before it.
/// </summary>
public enum EItemType {
    Weapon,
    Character,
    Cartridge,
    Material,
    Money,
    Count
}
