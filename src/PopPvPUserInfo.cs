public class PopPvPUserInfo
{
	public static class PvP_MyInfo
	{
		public static void InitMyInfo()
		{
			throw new System.NotImplementedException();
		}
	}
}
