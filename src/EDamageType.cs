/// <summary>
/// No named values; any value it holds comes from a numeric cast or the default.
/// </summary>
public enum EDamageType
{
}
