/// <summary>
/// Value kinds Percent (0) and Const (1); NONE is 2.
/// </summary>
[System.Serializable]
public enum EStateType {
	Percent,
	Const,
	NONE
}
