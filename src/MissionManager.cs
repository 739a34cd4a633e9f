using System;
using System.Collections;

public class MissionManager
{
	public IEnumerator Refresh(bool b, Action<bool> onComplete)
	{
		throw new NotImplementedException();
	}
}
