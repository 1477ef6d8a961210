/*
 * Restarts every sound registered as playing and clears the paused flag, which lets finished
 * sounds be pooled again.
 */
using UnityEngine;
using IoC;
using Command;

public class ResumeSoundEffectsCommand : ICommand {
	[Inject]
	public AudioModel audioModel { private get; set; }
	
	public void Execute()
	{
		AudioSourceWithName[] playingSounds = audioModel.GetAllPlayingAudio().ToArray();
		
		for(int i = 0; i < playingSounds.Length; i++)
		{
			AudioSource source = playingSounds[i].audioSource;
			
			source.Play();
		}

		audioModel.soundEffectsPaused = false;
	}
}
