/*
 * Fire modes: FullAuto, Burst or SingleShot. There is no None member.
 */
using System;

[Serializable]
public enum EShotMode {
	FullAuto,
	Burst,
	SingleShot	
}
