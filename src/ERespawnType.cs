[System.Serializable]
public enum ERespawnType
{
	Default,
	PlayerStart,
	NearWaypoint,
	DeadPosition,
	PlayerStart_FFA_Safezone,	// [FFA] 출발 지점 - 근거리와 원거리 위치 분리
	PlayerStart_Team_Random,	// [TEAM] 출발 지점 - 근거리와 원거리 위치 랜덤
	PlayerStart_Fixed			// 지정된 출발위치
}
