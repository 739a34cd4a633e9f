/// <summary>
/// Declares no members and carries no state.
/// </summary>
public class GameTrigger
{
}
