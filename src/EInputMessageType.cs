/*
 * Input messages for four directions, fire, reload and skill; None is 7.
 */
using System;

[Serializable]
public enum EInputMessageType {
	Foward,
	Left,
	Right,
	Back,
	Fire,
	Reload,
	Skill,
	None
}
