/// <summary>
/// Two skill slots plus None (2), the same layout as EUIWeaponSlot.
/// </summary>
public enum ESkillSlot {

    SlotA,
    SlotB,
    None
}
