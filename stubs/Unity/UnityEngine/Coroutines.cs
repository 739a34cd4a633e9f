// Stand-in for Unity's UnityEngine.Coroutine and WaitForSeconds (the engine is not rebuilt here).
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal Coroutine waiter;
		internal object wait;
		internal float resumeAt;
		internal int frame;
		internal bool done;

		internal Coroutine()
		{
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
