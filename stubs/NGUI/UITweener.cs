// Stand-in for NGUI's UITweener: moves a value from its start to its end over duration seconds,
// a step each frame (on real time unless ignoreTimeScale is off), then calls onFinished and stops.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
	public enum Style { Once }

	public delegate void OnFinished(UITweener tween);

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
	public bool ignoreTimeScale = true;
	public float duration = 1f;
	public OnFinished onFinished;

	bool running;
	float factor, direction = 1f, lastRealTime;

	void Update()
	{
		float delta = ignoreTimeScale ? Time.realtimeSinceStartup - lastRealTime : Time.deltaTime;
		if (!running)
		{
			running = true;
			if (ignoreTimeScale) delta = 0f;
		}
		lastRealTime = Time.realtimeSinceStartup;

		factor += direction * (duration > 0f ? delta / duration : 1f);
		if (direction > 0f ? factor < 1f : factor > 0f) { Sample(factor); return; }

		factor = Mathf.Clamp01(factor);
		Sample(factor);
		// Stopped before the callback, so a Begin or Play in it runs the tween again.
		enabled = false;
		if (onFinished != null) onFinished(this);
	}

	/// <summary>Back to the start value; the next frame begins the run again.</summary>
	public void Reset()
	{
		running = false;
		factor = direction < 0f ? 1f : 0f;
		Sample(factor);
	}

	public void Play(bool forward)
	{
		direction = forward ? 1f : -1f;
		enabled = true;
	}

	void Sample(float factor)
	{
		float v = factor;
		if (method == Method.EaseIn) v = 1f - (float)Math.Sin(0.5 * Math.PI * (1f - v));
		else if (method == Method.EaseOut) v = (float)Math.Sin(0.5 * Math.PI * v);
		else if (method == Method.EaseInOut) v = v - (float)(Math.Sin(2.0 * Math.PI * v) / (2.0 * Math.PI));
		OnUpdate(animationCurve != null ? animationCurve.Evaluate(v) : v);
	}

	protected abstract void OnUpdate(float factor);

	/// <summary>The tween of type T on go (added if there is none), set to run from now for
	/// duration seconds, with no onFinished.</summary>
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null) tween = go.AddComponent<T>();
		tween.running = false;
		tween.factor = 0f;
		tween.direction = 1f;
		tween.duration = duration;
		tween.style = Style.Once;
		tween.onFinished = null;
		tween.enabled = true;
		return tween;
	}
}
