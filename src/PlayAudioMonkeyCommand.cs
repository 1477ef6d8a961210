/*
 * Starts a loop that, every ten seconds, plays one of three monkey sounds from the object pool and
 * registers it as playing in the audio model. Each Execute starts a separate loop, and nothing
 * here stops one.
 */
using System.Collections;

using UnityEngine;
using IoC;
using Command;

public class PlayAudioMonkeyCommand : ICommand
{
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	[Inject]
	public AudioModel model { private get; set; }
	
	public void Execute()
	{
		Coroutiner.StartCoroutine(PlayAudio());
	}

	private IEnumerator PlayAudio()
	{
		yield return new WaitForSeconds(10f);

		// Integer Random.Range excludes 4, so soundNumber is 1 to 3.
		int soundNumber = UnityEngine.Random.Range(1, 4);

		GameObject audioObject = Audio(GetAudioName(soundNumber));

		if(audioObject != null)
		{
			AudioSource source = audioObject.GetComponent<AudioSource>();
			source.mute = model.muteSoundEffects;
			source.Play();

			AudioSourceWithName sourceWithName = new AudioSourceWithName();
			sourceWithName.audioSource = source;
			sourceWithName.name = GetAudioName (soundNumber);

			model.AddPlayingAudio(sourceWithName);
		}

		// Starting the coroutine again schedules the next sound ten seconds on, so the loop never
		// ends by itself.
		Coroutiner.StartCoroutine(PlayAudio());
	}

	private string GetAudioName(int soundNumber)
	{
		switch (soundNumber)
		{
			case 1:
				return "Monkey1";
			case 2:
				return "Monkey2";
			case 3:
				return "Monkey3";
		}

		return null;
	}

	private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type,true);
	}
}
