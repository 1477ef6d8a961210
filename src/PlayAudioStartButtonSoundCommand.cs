/*
 * Plays the start-game sound. On first use it takes the sound from the pool, keeps it across scene
 * loads and stores its source in a static AudioModel field; later runs replay that source.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayAudioStartButtonSoundCommand : ICommand
{
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	[Inject]
	public AudioModel model { private get; set; }

	public void Execute()
	{
		AudioSource startSound = AudioModel.playButtonEffect;

		Debug.Log("PlayAudioStartButtonSoundCommand");

		if(startSound == null)
		{
			GameObject audioObject = Audio("StartGameSound");

			UnityEngine.Object.DontDestroyOnLoad(audioObject);

			startSound = audioObject.GetComponent<AudioSource>();
			startSound.loop = false;

			AudioModel.playButtonEffect = startSound;

			startSound.mute = model.muteSoundEffects;
			startSound.Play();
			
		}
		else
		{
			// The mute setting is applied only when the source is first created, so later changes
			// to it do not reach this sound.
			startSound.Play();
		}
	}

	private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type,true);
	}
}
