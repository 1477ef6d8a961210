// Stand-in for UnityEngine.AudioSource and AudioClip: nothing is heard; a source plays for its
// clip's length in real time, or until stopped when it loops.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float volume = 1f;
		float startedAt = -1f, pausedAt = -1f;

		public bool isPlaying
		{
			get
			{
				if (startedAt < 0f || pausedAt >= 0f) return false;
				return loop || Time.realtimeSinceStartup - startedAt < (clip == null ? 0f : clip.length);
			}
		}

		public void Play()
		{
			startedAt = pausedAt >= 0f ? Time.realtimeSinceStartup - (pausedAt - startedAt) : Time.realtimeSinceStartup;
			pausedAt = -1f;
		}

		public void Pause() { if (isPlaying) pausedAt = Time.realtimeSinceStartup; }
		public void Stop() { startedAt = -1f; pausedAt = -1f; }
	}
}
