/*
 * Plays one of four footstep sounds, chosen at random, from a pooled audio object. It applies the
 * sound-effects mute setting and registers the source in the audio model under its pool name.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayAudioFootStepsCommand : ICommand
{
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	[Inject]
	public AudioModel model { private get; set; }

	public void Execute()
	{
		// Integer Random.Range excludes the upper bound, so footstep is 1 to 4, and every value
		// has a case in GetAudioName.
		int footstep = UnityEngine.Random.Range(1, 5);
		
		GameObject audioObject = Audio(GetAudioName(footstep));
		
		if(audioObject != null)
		{
			AudioSource source = audioObject.GetComponent<AudioSource>();
			source.mute = model.muteSoundEffects;
			source.Play();

			AudioSourceWithName sourceWithName = new AudioSourceWithName();
			sourceWithName.audioSource = source;
			sourceWithName.name = GetAudioName (footstep);
			model.AddPlayingAudio(sourceWithName);
		}
	}

	private string GetAudioName(int footstep)
	{
		switch (footstep)
		{
			case 1:
				return "Footsteps1";
			case 2:
				return "Footsteps2";
			case 3:
				return "Footsteps3";
			case 4:
				return "Footsteps4";
		}

		return null;
	}

	private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type,true);
	}
}
