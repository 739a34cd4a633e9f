/// <summary>
/// View conditions Level, chapter and Coop; None is 3.
/// </summary>
public enum EViewCondition {

    Level,
    chapter,
    Coop,
    None
}
