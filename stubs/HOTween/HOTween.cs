// Stand-in for HOTween's Holoville.HOTween.HOTween: starts tweens and runs them each frame on
// game time (so they freeze while Time.timeScale is 0) from an object named "HOTween",
// made on first use and kept across scene loads when Init asks for a permanent instance.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
	public class HOTween : MonoBehaviour
	{
		static HOTween instance;
		static bool permanentInstance;
		static readonly List<Tweener> tweens = new List<Tweener>();

		public static void Init(bool permanentInstance)
		{
			Init(permanentInstance, true, false);
		}

		/// <summary>The count in the object's name and the overwrite manager are not modelled.</summary>
		public static void Init(bool permanentInstance, bool renameInstanceToCountTweens, bool allowOverwriteManager)
		{
			HOTween.permanentInstance = permanentInstance;
			MakeInstance();
		}

		public static Tweener To(object target, float duration, TweenParms parms)
		{
			MakeInstance();
			Tweener tween = new Tweener(target, duration, parms);
			tweens.Add(tween);
			return tween;
		}

		/// <summary>Sends every tween to its end, calling its OnComplete.</summary>
		public static void Complete()
		{
			foreach (Tweener tween in tweens.ToArray())
			{
				tweens.Remove(tween);
				if (!tween.TargetDestroyed) tween.Complete();
			}
		}

		/// <summary>Stops every tween where it is.</summary>
		public static void Kill()
		{
			tweens.Clear();
		}

		static void MakeInstance()
		{
			if (instance == null) instance = new GameObject("HOTween").AddComponent<HOTween>();
			if (permanentInstance) DontDestroyOnLoad(instance.gameObject);
		}

		void Update()
		{
			foreach (Tweener tween in tweens.ToArray())
			{
				if (!tweens.Contains(tween)) continue;
				if (tween.TargetDestroyed) tweens.Remove(tween);
				else if (tween.Step(Time.deltaTime))
				{
					tweens.Remove(tween);
					tween.Complete();
				}
			}
		}

		void OnDestroy()
		{
			if (instance == this) tweens.Clear();
		}
	}
}
