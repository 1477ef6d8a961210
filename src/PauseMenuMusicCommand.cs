/*
 * Pauses the menu music if it exists and is playing. The source is read from the static AudioModel
 * field, not from the injected model.
 */
using UnityEngine;
public class PauseMenuMusicCommand : Command.ICommand {
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;} 	

    [IoC.Inject]
    public AudioModel model {private get; set;}
    
    public void Execute() {
        AudioSource menuMusic = AudioModel.menuMusic;
       	if(menuMusic != null && menuMusic.isPlaying) {
			menuMusic.Pause();
		}
    }
	
}
