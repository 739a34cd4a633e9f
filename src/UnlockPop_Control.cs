/*
 * Lazily created singleton that fills a shared static list with the unlock table rows of one
 * XML_TYPE.
 */
using System.Collections.Generic;
using Assets.Scripts.App;
using Assets.Scripts.Cores;

public class UnlockPop_Control
{
	public static List<UnLockTableInfo> UnLockMissionTable = new List<UnLockTableInfo>();

	static UnlockPop_Control instance;

	public static UnlockPop_Control Instance
	{
		get { return instance ?? (instance = new UnlockPop_Control()); }
	}

	// Keeps the unlock table's rows of that type.
	public void GetUnLockTable(int n, XML_TYPE type)
	{
		// The list is cleared first, so each call replaces the last result; rows keep their table
		// order.
		UnLockMissionTable.Clear();
		IEnumerator<dfFactoryItemBase> etor = Core.Presenter.Get<GameFactory>().GetEnumerator<UnLockTableInfo>();
		while (etor.MoveNext())
			if (((UnLockTableInfo)etor.Current).type == type)
				UnLockMissionTable.Add((UnLockTableInfo)etor.Current);
	}
}
