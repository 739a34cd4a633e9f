/// <summary>
/// Notice kinds Normal, Emergency and Pause; None is 3.
/// </summary>
public enum ENoticeType {
    Normal,
    Emergency,
    Pause,
    None
}
