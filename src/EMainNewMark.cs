/// <summary>
/// Menus that can show a new mark; Count is 7, and None comes after it at 8.
/// </summary>
public enum EMainNewMark {
    Inven,
    Storage,
    Mission,
    Shop,
    Mail,
    Friend,
    SendTroop,
    Count,
    None
}
