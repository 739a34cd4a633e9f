// Stand-in for Unity's UnityEngine.Resources and TextAsset, reading Assets/Resources beside the assembly (the engine is not rebuilt here).
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.Video;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path), folder = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder).Order(StringComparer.Ordinal).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == stem) : null;
			if (file == null)
				return null;
			// Any T but TextAsset or VideoClip gives null even when the file exists, unlike Unity.
			Object asset = null;
			if (typeof(T) == typeof(TextAsset))
				asset = new TextAsset { text = File.ReadAllText(file, Encoding.UTF8) };
			else if (typeof(T) == typeof(VideoClip))
				asset = new VideoClip();
			if (asset != null)
				asset.name = stem;
			return (T)asset;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}
}
