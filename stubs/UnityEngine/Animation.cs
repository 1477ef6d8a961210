// Stand-in for UnityEngine.Animation: there are no clips (no art), so a named state is made on
// first use with a clip of no length, and playing one ends at once.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public bool enabled;
		public float speed = 1f;
		public float time;
		public WrapMode wrapMode;
		public AnimationClip clip = new AnimationClip();
		public float length { get { return clip.length; } }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip = new AnimationClip();
		public WrapMode wrapMode;
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool isPlaying { get { return playing != null && (this[playing].wrapMode == WrapMode.Loop || this[playing].time < this[playing].length); } }

		public bool Play() { return Play("default"); }
		public bool Play(string name)
		{
			playing = name;
			this[name].enabled = true;
			this[name].time = 0f;
			return true;
		}

		public void Stop() { playing = null; }
	}
}
