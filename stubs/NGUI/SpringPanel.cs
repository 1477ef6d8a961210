// Stand-in for NGUI's SpringPanel: springs a panel's local position to a target, on real time,
// then stops.
using System;
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	bool running;
	float lastRealTime;

	void Update()
	{
		float delta = running ? Time.realtimeSinceStartup - lastRealTime : 0f;
		running = true;
		lastRealTime = Time.realtimeSinceStartup;

		Vector3 offset = target - transform.localPosition;
		if (offset.magnitude < 0.01f)
		{
			transform.localPosition = target;
			enabled = false;
			return;
		}
		// Only the local position moves here; NGUI's SpringPanel also shifts the panel's clip
		// range by the same offset, so the content scrolls inside a fixed window.
		transform.localPosition += offset * (1f - (float)Math.Exp(-strength * delta));
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel spring = go.GetComponent<SpringPanel>();
		if (spring == null) spring = go.AddComponent<SpringPanel>();
		spring.target = pos;
		spring.strength = strength;
		spring.running = false;
		spring.enabled = true;
		return spring;
	}
}
