/// <summary>
/// Declares no named values, so its values come only from casts or the default zero.
/// </summary>
public enum ECheckInterval
{
}
