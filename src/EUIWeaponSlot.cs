/*
 * Serializable weapon slots SlotA (0) and SlotB (1); None is 2.
 */
using System;

[Serializable]
public enum EUIWeaponSlot
{
    SlotA,
    SlotB,
    None
}
