/*
 * Cover posture at a waypoint: sit (0) or stand (1).
 */
using System;

[Serializable]
public enum EWayPointCoverStyle {
	sit,
	stand
}
