// Stands in for the LWF movie player component (LWFObject). There is no movie data here: a loaded
// movie plays for MOVIE_SECONDS of game time, then raises its "EndMovie" event to the handlers added
// for it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LWFObject : MonoBehaviour
{
	/// <summary>
	/// How long a movie plays; the code holds no length, so this is the stand-in's own.
	/// </summary>
	private const float MOVIE_SECONDS = 5f;

	private readonly Dictionary<string, List<Action>> handlers = new Dictionary<string, List<Action>>();
	private bool playing;
	private float playedTime;

	public void Load(string path, string texturePrefix, string fontPrefix)
	{
		Debug.Log("LWF: playing " + path);
		playing = true;
		playedTime = 0f;
	}

	public void AddEventHandler(string eventName, Action handler)
	{
		if(!handlers.ContainsKey(eventName))
			handlers[eventName] = new List<Action>();
		handlers[eventName].Add(handler);
	}

	public void FitForWidth(float stageWidth)
	{
	}

	public virtual void Update()
	{
		if(!playing)
			return;
		playedTime += Time.deltaTime;
		if(playedTime >= MOVIE_SECONDS)
		{
			playing = false;
			Debug.Log("LWF: movie ended");
			List<Action> endHandlers;
			if(handlers.TryGetValue("EndMovie", out endHandlers))
				foreach(Action handler in endHandlers.ToArray())
					handler();
		}
	}
}
