/// <summary>
/// One event mission the user has, identified by the mission_Key the server sends.
/// </summary>
public class EventMissionData
{
	public int mission_Key;
}
