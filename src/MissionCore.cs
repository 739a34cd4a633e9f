/// <summary>
/// Shared set of three MissionManagers, one per kind; Get uses the kind's numeric value as the
/// array index.
/// </summary>
public class MissionCore
{
	public static MissionCore instance = new MissionCore();

	private readonly MissionManager[] _managers = { new MissionManager(eMissionManager.Mission), new MissionManager(eMissionManager.EventMission), new MissionManager(eMissionManager.GunMission) };

	public MissionManager Get(eMissionManager type)
	{
		return _managers[(int)type];
	}
}
