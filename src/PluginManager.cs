using System;
using Assets.Scripts.Cores;

public class PluginManager : Presenter
{
	public void AndroidLog(string msg)
	{
		throw new NotImplementedException();
	}

	public void SetLoginProc(WebProc_Login proc)
	{
		throw new NotImplementedException();
	}

	public void GetAndroidMetaData(Action<bool, string> onComplete)
	{
		throw new NotImplementedException();
	}

	public void IAB_Initialize(Action<IABInitResult> onComplete)
	{
		throw new NotImplementedException();
	}
}
