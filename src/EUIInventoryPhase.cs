/// <summary>
/// Inventory phases Master, Mercenary1 and Mercenary2; None is 3.
/// </summary>
public enum EUIInventoryPhase
{
    Master,
    Mercenary1,
    Mercenary2,
    None
}
