/*
 * Waypoint link directions Forward, Left, Right and BackWard; None is 4.
 */
using System;

[Serializable]
public enum EWayPointLinkDir {
	Forward,
	Left,
	Right,
	BackWard,
	None
}
