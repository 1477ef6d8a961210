/*
 * Toggles the sound-effect mute flag and applies it to every source AudioModel lists as playing.
 * Effects started later read the flag when they play.
 */
using System.Collections.Generic;
public class MuteSoundEffects : Command.ICommand {  
	[IoC.Inject]
    public AudioModel model {private get; set;}
    
    public void Execute() {
	    model.muteSoundEffects = !model.muteSoundEffects;
		List<AudioSourceWithName> allAudio = model.GetAllPlayingAudio();
		int count = allAudio.Count;
		for(int i = 0; i < count; i++) {
		    allAudio[i].audioSource.mute = model.muteSoundEffects;
		}
	}
}
