public class PopPvPUserInfo
{
	public static class PvP_MyInfo
	{
		// The PvP rows SFManager.Get_PvPUserInfo stored last, as JSON.
		public static string rows;

		public static void InitMyInfo()
		{
			rows = null;
		}
	}
}
