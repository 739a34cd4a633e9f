public class MissionCore
{
	public static MissionCore instance;

	public MissionManager Get(eMissionManager type)
	{
		throw new System.NotImplementedException();
	}
}
