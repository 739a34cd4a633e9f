/// <summary>
/// Declares no members; GameInfo creates one with each component.
/// </summary>
public class SF_Vibration
{
}
