// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: scenes are builders the host registers through StandIn.RegisterScene.
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			if (!StandIn.scenes.TryGetValue(sceneName, out var build))
				throw new ArgumentException("No scene named '" + sceneName + "' was registered.", nameof(sceneName));
			foreach (var go in StandIn.objects.ToArray())
				if (go.transform.parent == null && !go.keep)
					StandIn.DestroyNow(go);
			build();
		}
	}
}
