/// <summary>
/// Market waypoint kinds: Origin plus Stamina, Gold and Gem; None is 4.
/// </summary>
public enum EMarketWaypointType {
    Origin,
    Stamina,
    Gold,
    Gem,
    None
}
