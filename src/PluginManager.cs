using System;
using Assets.Scripts.Cores;
using UnityEngine;

/// <summary>
/// The native plugins' side. With no store plugin on the device, the metadata reads and billing
/// sets up at once, with nothing bought.
/// </summary>
public class PluginManager : Presenter
{
	private WebProc_Login _loginProc;

	public void AndroidLog(string msg)
	{
		Debug.Log(msg);
	}

	public void SetLoginProc(WebProc_Login proc)
	{
		_loginProc = proc;
	}

	public void GetAndroidMetaData(Action<bool, string> onComplete)
	{
		onComplete(true, string.Empty);
	}

	public void IAB_Initialize(Action<IABInitResult> onComplete)
	{
		onComplete(new IABInitResult { bSuccess = true, strMsg = string.Empty });
	}
}
