/*
 * Stops the menu music and destroys its object; the menu music must already exist.
 */
using UnityEngine;
public class StopMenuMusicCommand: Command.ICommand {
  	[IoC.Inject]
    public AudioModel model {private get; set;}
    
    public void Execute() {
	    AudioModel.menuMusic.Stop();
		UnityEngine.Object.Destroy(AudioModel.menuMusic.gameObject);
	}
	
}
