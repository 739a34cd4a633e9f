// Stand-in for Unity's UnityEngine.Video VideoClip and VideoPlayer (no video is decoded here; the player only holds its state).
using System.Collections.Generic;

namespace UnityEngine.Video
{
	public enum VideoAudioOutputMode
	{
		None,
		AudioSource,
		Direct,
		APIOnly
	}

	public class VideoClip : Object
	{
	}

	public class VideoPlayer : Behaviour
	{
		readonly Dictionary<ushort, AudioSource> targets = new Dictionary<ushort, AudioSource>();

		public VideoClip clip { get; set; }

		public VideoAudioOutputMode audioOutputMode { get; set; }

		public ushort controlledAudioTrackCount { get; set; }

		public bool isPrepared { get; private set; }

		public bool isPlaying { get; private set; }

		public Texture texture { get; private set; }

		public void SetTargetAudioSource(ushort trackIndex, AudioSource source) => targets[trackIndex] = source;

		/// <summary>
		/// Preparing finishes at once here, unlike Unity, where it completes on a later frame.
		/// </summary>
		public void Prepare()
		{
			if (!clip)
				return;
			isPrepared = true;
			texture ??= new Texture();
		}

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}
}
