/// <summary>
/// Inventory categories in the same order as EUpgradeType, so values 0 to 7 match.
/// </summary>
public  enum EInventory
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
