/*
 * Sets AudioModel's soundEffectsPaused flag, then pauses each listed source that is still playing.
 * Sources that have already stopped are left alone.
 */
using System.Collections.Generic;
public class PauseSoundEffectsCommand: Command.ICommand {
  	[IoC.Inject]
    public AudioModel audioModel {private get; set;}
    
    public void Execute() {
        audioModel.soundEffectsPaused = true;
		List<AudioSourceWithName> allAudio = audioModel.GetAllPlayingAudio();
		int count = allAudio.Count;
		for(int i = 0; i < count; i++) {
		    AudioSourceWithName source = allAudio[i];
		    if(source.audioSource.isPlaying) {
		       source.audioSource.Pause();
		    }
		}
	}
}
