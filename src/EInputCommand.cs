/*
 * Names player input commands; Count is 15, one past None at 14.
 */
using System;

[Serializable]
public enum EInputCommand {
	Move,
	Fire1,
	Fire2,
	Reload,
	ChangeWeapon,
	UseItem,
	AxisRotation,
	LockOnSwipe,
	LockOnTab,
	AxisMove,
	CoverToggle,
	SkillUse,
	FastBackRotation,
	Interaction,
	None,
	Count
}
