using System.Collections.Generic;

public class UnlockPop_Control
{
	public static List<UnLockTableInfo> UnLockMissionTable = new List<UnLockTableInfo>();

	public static UnlockPop_Control Instance
	{
		get { throw new System.NotImplementedException(); }
	}

	public void GetUnLockTable(int n, XML_TYPE type)
	{
		throw new System.NotImplementedException();
	}
}
