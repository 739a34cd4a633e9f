/// <summary>
/// Declares no members, so it holds neither data nor behavior.
/// </summary>
public class BASEDEFINE
{
}
