/*
 * Weapon types; Count equals None (5), the number of real types.
 */
using System;

[Serializable]
public enum EWeaponType {

    Assault,
    Machinegun,
    Sniper,
    Rocket,
    Shotgun,

    None,
    Count = None
};
