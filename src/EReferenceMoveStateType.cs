/// <summary>
/// Five serializable move patterns, Ambush (0) to GuardMove (4), with no None.
/// </summary>
[System.Serializable]
public enum EReferenceMoveStateType
{
    Ambush,
    OneMove,
    MultyMove,
    StepMove,
    GuardMove
}
