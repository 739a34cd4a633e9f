// Stand-in for Unity's UnityEngine.SystemInfo: the device id is this machine's name.
using System;

namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier => Environment.MachineName;
	}
}
