// Stand-in for HOTween's Holoville.HOTween.Tweener: one tween, moving its target's named fields
// or properties (by reflection) from their values at its first step to the end values. A
// Quaternion given a Vector3 end value turns to those Euler angles.
using System;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public class Tweener
	{
		readonly object target;
		readonly float duration;
		readonly TweenParms parms;
		object[] startValues;
		float elapsed;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			this.parms = parms;
		}

		/// <summary>A target that Unity has destroyed can no longer be tweened.</summary>
		internal bool TargetDestroyed { get { return target is UnityEngine.Object && (UnityEngine.Object)target == null; } }

		/// <summary>Advances by delta seconds; true once the end is reached.</summary>
		internal bool Step(float delta)
		{
			elapsed += delta;
			if (elapsed >= duration) return true;
			Apply(elapsed / duration);
			return false;
		}

		internal void Complete()
		{
			Apply(1f);
			if (parms.onComplete != null) parms.onComplete();
		}

		void Apply(float t)
		{
			if (parms.easeType == EaseType.EaseOutQuad) t = -t * (t - 2f);
			if (startValues == null)
			{
				startValues = new object[parms.props.Count];
				for (int i = 0; i < startValues.Length; i++) startValues[i] = Get(parms.props[i].Key);
			}
			for (int i = 0; i < startValues.Length; i++)
				Set(parms.props[i].Key, Interpolate(parms.props[i].Key, startValues[i], parms.props[i].Value, t));
		}

		static object Interpolate(string name, object from, object to, float t)
		{
			if (from is float) return (float)from + ((float)to - (float)from) * t;
			if (from is Vector3) return (Vector3)from + ((Vector3)to - (Vector3)from) * t;
			if (from is Color) return Color.Lerp((Color)from, (Color)to, t);
			if (from is Quaternion && to is Vector3)
			{
				// Each angle turns the short way round, so a sway from 359 to 1 moves 2 degrees.
				Vector3 start = ((Quaternion)from).eulerAngles, change = (Vector3)to - start;
				change = new Vector3(Shortest(change.x), Shortest(change.y), Shortest(change.z));
				return Quaternion.Euler(start + change * t);
			}
			throw new ArgumentException("HOTween stand-in cannot tween " + name + " from " + from + " to " + to);
		}

		static float Shortest(float angle)
		{
			angle = Mathf.Repeat(angle, 360f);
			return angle > 180f ? angle - 360f : angle;
		}

		object Get(string name)
		{
			PropertyInfo property = target.GetType().GetProperty(name);
			return property != null ? property.GetValue(target, null) : target.GetType().GetField(name).GetValue(target);
		}

		void Set(string name, object value)
		{
			PropertyInfo property = target.GetType().GetProperty(name);
			if (property != null) property.SetValue(target, value, null);
			else target.GetType().GetField(name).SetValue(target, value);
		}
	}
}
