/*
 * Fetches the mission list of one kind; Refresh returns a WebProtocols coroutine that the caller
 * must run.
 */
using System;
using System.Collections;
using Assets.Scripts.Cores;

public class MissionManager
{
	private readonly eMissionManager _kind;

	public MissionManager(eMissionManager kind)
	{
		_kind = kind;
	}

	public IEnumerator Refresh(bool b, Action<bool> onComplete)
	{
		return Core.Presenter.Get<WebProtocols>().GetMissionInfo(_kind, b, onComplete);
	}
}
