/// <summary>
/// Result of a skill update: Working (0) or Complete (1).
/// </summary>
public enum ESkillUpdateResult
{
	Working,
	Complete
}
