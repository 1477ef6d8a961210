// Stand-in for the Coroutiner utility: runs coroutines for plain classes on a hidden object that
// outlives scene loads.
using System.Collections;
using UnityEngine;

public static class Coroutiner
{
	class Runner : MonoBehaviour { }

	static Runner runner;

	public static Coroutine StartCoroutine(IEnumerator routine)
	{
		if (runner == null) {
			GameObject go = new GameObject("Coroutiner");
			Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<Runner>();
		}
		return runner.StartCoroutine(routine);
	}

	public static void Destroy()
	{
		if (runner != null) Object.DestroyImmediate(runner.gameObject);
		runner = null;
	}
}
