/*
 * Weapon slots. Primary takes 0, so Slot_0 to Slot_9 are 1 to 10 and None is 11.
 */
using UnityEngine;
using System;

[Serializable]
public enum EWeaponSlot : int {
	Primary,
	Slot_0,
	Slot_1,
	Slot_2,
	Slot_3,
	Slot_4,
	Slot_5,
	Slot_6,
	Slot_7,
	Slot_8,
	Slot_9,
	None,
}
