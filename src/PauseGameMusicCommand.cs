/*
 * Pauses game music, and coin-rush music when it exists, if they are playing. gameMusic has no
 * null check, so game music must already have been created.
 */
using UnityEngine;
public class PauseGameMusicCommand : Command.ICommand {
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;} 	

    [IoC.Inject]
    public AudioModel model {private get; set;}
    
    public void Execute() {
        AudioSource gameMusic = model.gameMusic;
       	if(gameMusic.isPlaying) {
			gameMusic.Pause();
		}
		AudioSource coinRushMusic = model.coinRushMusic;
		if(coinRushMusic != null && coinRushMusic.isPlaying) {
		    coinRushMusic.Pause();
		}
    }
}
