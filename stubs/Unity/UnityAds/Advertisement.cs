// Stand-in for the Unity Ads 2.x/3.x static API: no ad service is contacted; an ad is ready once initialized and Show finishes at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		internal static string gameId;
		static ShowResult? nextResult;

		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
			isInitialized = true;
		}

		public static bool IsReady(string placementId) { return isInitialized; }

		public static void Show(string placementId) { Show(placementId, null); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = nextResult ?? ShowResult.Finished;
			nextResult = null;
			showOptions?.resultCallback?.Invoke(result);
		}

		// Stand-in only, for tests: the result the next Show reports (once), and a reset of it and of Initialize.
		public static void StandInNextResult(ShowResult result) { nextResult = result; }
		public static void StandInReset()
		{
			nextResult = null;
			isInitialized = false;
			gameId = null;
		}
	}
}
