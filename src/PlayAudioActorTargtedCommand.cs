/*
 * Plays a targeting sound chosen by the current combo amount. Execute defers the work to the end
 * of the frame through a coroutine, so the combo amount is read at that point. The pooled source
 * is muted according to the flag, played, and added to AudioModel's playing list.
 */
using UnityEngine;
public class PlayAudioActorTargtedCommand : Command.ICommand {
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;}    

    [IoC.Inject]
    public AudioModel model {private get; set;}
    
    [IoC.Inject]
    public ComboModel comboModel {private get; set;}
    
    public void Execute() {
        Coroutiner.StartCoroutine(PlayAudio());
	}

	private System.Collections.IEnumerator PlayAudio() {
        yield return new WaitForEndOfFrame();
        GameObject audioObject = Audio(GetAudioName());
        // Skips playback when the pool gives back nothing.
        if(audioObject != null) {
            AudioSource source = audioObject.GetComponent<AudioSource>();
            source.mute = model.muteSoundEffects;
            source.Play();
		    AudioSourceWithName sourceWithName = new AudioSourceWithName();
		    sourceWithName.audioSource = source;
		    // The combo amount is read again here; nothing in between changes it, so the name
		    // matches the sound that was played.
		    sourceWithName.name = GetAudioName();
		    model.AddPlayingAudio(sourceWithName);
        }
	}
	
	private string GetAudioName() {
	    // Example: combo amount 3 gives "ActorTargeted3". Any amount outside 1 to 6 gives a null
	    // name.
	    switch(comboModel.GetComboAmount()) {
            case 1:
                return "ActorTargeted1";
            case 2:
                return "ActorTargeted2";
            case 3:
                return "ActorTargeted3";
            case 4:
                return "ActorTargeted4";
            case 5:
                return "ActorTargeted5";
            case 6:
                return "ActorTargeted6";
	    }
	    return null;
	}
	
    private GameObject Audio(string type) {
        return objectPoolModel.GetObjectForType(type, true);
    }
}
