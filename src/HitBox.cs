/// <summary>
/// Declares no members and carries no state of its own.
/// </summary>
public class HitBox
{
}
