// Stand-in for the legacy Facebook Unity SDK's FBResult: no sign-in service is rebuilt; the game never reads a member.
public class FBResult
{
}
