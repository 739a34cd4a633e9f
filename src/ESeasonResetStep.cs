/// <summary>
/// Season reset steps in order: None, Ten_Minutes_Left, InProgress, Completed.
/// </summary>
public enum ESeasonResetStep {

    None,
    Ten_Minutes_Left,
    InProgress,
    Completed
}
