/*
 * Cover side at a waypoint: Right (0), Left (1) or Center (2).
 */
using System;

[Serializable]
public enum EWayPointCoverDirectionStyle {
	Right,
	Left,
	Center
}
