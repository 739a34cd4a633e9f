// Stand-in for Unity's UnityEngine.Time, Screen, Application, NetworkReachability, PlayerPrefs and Debug (the engine is not rebuilt here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float unscaledDeltaTime => deltaTime;

		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;

		public static int height { get; internal set; } = 720;
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		/// <summary>
		/// Always LAN reachability here, unlike Unity, which reports the device's actual
		/// connection.
		/// </summary>
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void Quit() => StandIn.QuitRequested = true;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath => Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(FilePath))
						foreach (var line in File.ReadAllLines(FilePath))
						{
							int i = line.LastIndexOf('=');
							values[line[..i]] = int.Parse(line[(i + 1)..], CultureInfo.InvariantCulture);
						}
				}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => Values[key] = value;

		public static void Save() => File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));

		internal static void Clear()
		{
			values = new Dictionary<string, int>();
			File.Delete(FilePath);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Out.WriteLine(message);

		public static void LogError(object message) => Console.Error.WriteLine(message);
	}
}
