// Stand-in for Unity's UnityEngine Texture, Texture2D, GUITexture, ParticleSystem, AudioSource and the editor attributes (the engine is not rebuilt here).
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }

		public Rect pixelInset { get; set; }

		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class ParticleSystem : Component
	{
		public float startSize { get; set; } = 1;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public sealed class HideInInspector : Attribute
	{
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
