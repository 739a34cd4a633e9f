/// <summary>
/// Movement states: idle, waypoint, cover, dead and location moves; None is 5.
/// </summary>
public enum EMovingState {
	Idle,
	MoveWayPoint,
	CoverMove,
	Dead,
    MoveToLocation,
	None
}
