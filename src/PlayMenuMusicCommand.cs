/*
 * Starts the menu music. The first call takes it from the pool, marks it to survive scene loads,
 * and keeps it in the static AudioModel.menuMusic, so later calls reuse that source.
 */
using UnityEngine;
using System;
public class PlayMenuMusicCommand : Command.ICommand {
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;} 	

    [IoC.Inject]
    public AudioModel model {private get; set;}
    
    public void Execute() {
        AudioSource menuMusic = AudioModel.menuMusic;
		if(menuMusic == null) {
			GameObject audio = Audio("MenuMusic");
			UnityEngine.Object.DontDestroyOnLoad(audio);
			menuMusic = audio.GetComponent<AudioSource>();
			menuMusic.loop = true;
			AudioModel.menuMusic = menuMusic;
			menuMusic.mute = model.muteMusic;
			menuMusic.Play();
		}
		// Restarts an existing source that is not playing. It plays even while music is muted; the
		// mute flag only silences it.
		if (menuMusic != null && !menuMusic.isPlaying) {
            menuMusic.Play();
		}	
    }
	
    private GameObject Audio(string type) {
		return objectPoolModel.GetObjectForType(type, true);
    }
}
