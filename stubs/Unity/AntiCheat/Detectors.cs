// Stand-in for CodeStage Anti-Cheat Toolkit's detectors: detection is not rebuilt; each keeps isRunning and its callback.
using System;

namespace CodeStage.AntiCheat.Detectors
{
	// One set of static state per detector type T.
	public class StandInDetector<T>
	{
		internal static Action callback;
		public static bool isRunning { get; private set; }

		public static void StartDetection(Action callback)
		{
			StandInDetector<T>.callback = callback;
			isRunning = true;
		}

		public static void StopDetection()
		{
			callback = null;
			isRunning = false;
		}
	}

	public class InjectionDetector : StandInDetector<InjectionDetector> { }

	public class SpeedHackDetector : StandInDetector<SpeedHackDetector> { }

	public class ObscuredCheatingDetector : StandInDetector<ObscuredCheatingDetector> { }

	public class WallHackDetector : StandInDetector<WallHackDetector> { }
}
