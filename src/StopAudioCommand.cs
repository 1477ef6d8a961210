/*
 * Stops the sound registered as stoppable under stopFromObject; a null result from the model is
 * skipped.
 */
using UnityEngine;
public class StopAudioCommand : Command.ICommand {
	[IoC.Inject]
    public AudioModel model {private get; set;}
    
    public GameObject stopFromObject {private get; set;}
	
	public void Execute() {
	    AudioSource audio = model.PopStoppableAudio(stopFromObject);
        if(audio != null) {
            audio.Stop();
        }
	}
	
}
