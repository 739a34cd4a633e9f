/// <summary>
/// Upgrade targets in the same order as EInventory, so values 0 to 7 match.
/// </summary>
public enum EUpgradeType
{
    Weapon,
    Character,
    Part,
    Armor,
    Skill,
    Mercenary1,
    Mercenary2,
    None

}
