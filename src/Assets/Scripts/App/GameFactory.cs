using System.Collections.Generic;
using Assets.Scripts.Cores;

namespace Assets.Scripts.App
{
	public class GameFactory : Presenter
	{
		public T GetFactoryItem<T>(int index)
		{
			throw new System.NotImplementedException();
		}

		public dfItemInfo GetItemInfo(string itemCode)
		{
			throw new System.NotImplementedException();
		}

		public IEnumerator<dfFactoryItemBase> GetEnumerator<T>()
		{
			throw new System.NotImplementedException();
		}
	}
}
