// Stand-in only, for tests: switches that make the next Google Mobile Ads load fail or the next reward video close early; the real plugin has none.
namespace GoogleMobileAds.Api
{
	public static class StandInAds
	{
		static string failMessage;
		internal static bool closeBeforeReward;

		public static void FailNextLoad(string message) { failMessage = message ?? ""; }
		public static void CloseNextBeforeReward() { closeBeforeReward = true; }

		public static void Reset()
		{
			failMessage = null;
			closeBeforeReward = false;
			RewardBasedVideoAd.Instance.ResetEventFucntion();
			RewardBasedVideoAd.Instance.loaded = false;
		}

		internal static string TakeFailure()
		{
			string m = failMessage;
			failMessage = null;
			return m;
		}
	}
}
