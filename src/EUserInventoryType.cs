/// <summary>
/// User inventory kinds: Weapon (0), Item (1) and None (2).
/// </summary>
public enum EUserInventoryType {

    Weapon,
    Item,
    
    None
}
