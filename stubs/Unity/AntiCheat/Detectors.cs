// Stand-in for CodeStage Anti-Cheat Toolkit's detectors: detection is not rebuilt; each keeps isRunning and its callback.
using System;

namespace CodeStage.AntiCheat.Detectors
{
	public class InjectionDetector
	{
		internal static Action callback;
		public static bool isRunning { get; private set; }
		public static void StartDetection(Action callback) { InjectionDetector.callback = callback; isRunning = true; }
		public static void StopDetection() { callback = null; isRunning = false; }
	}

	public class SpeedHackDetector
	{
		internal static Action callback;
		public static bool isRunning { get; private set; }
		public static void StartDetection(Action callback) { SpeedHackDetector.callback = callback; isRunning = true; }
		public static void StopDetection() { callback = null; isRunning = false; }
	}

	public class ObscuredCheatingDetector
	{
		internal static Action callback;
		public static bool isRunning { get; private set; }
		public static void StartDetection(Action callback) { ObscuredCheatingDetector.callback = callback; isRunning = true; }
		public static void StopDetection() { callback = null; isRunning = false; }
	}

	public class WallHackDetector
	{
		internal static Action callback;
		public static bool isRunning { get; private set; }
		public static void StartDetection(Action callback) { WallHackDetector.callback = callback; isRunning = true; }
		public static void StopDetection() { callback = null; isRunning = false; }
	}
}
