/// <summary>
/// Package item kinds; Count equals None (5), the number of real kinds.
/// </summary>
public enum EPackageItemType {

    Armor,
    Part,
    Exp,
    Special,
    Recommend,

    None,

    Count = None
}
