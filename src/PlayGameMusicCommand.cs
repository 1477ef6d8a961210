/*
 * Starts game music or coin-rush music depending on musicType. Coin rush first broadcasts
 * PAUSE_GAME_MUSIC so both tracks do not play together. Each source is taken from the pool once,
 * set to loop and stored in AudioModel, so later calls restart the same source. Unlike
 * FadeInGameMusicCommand, playback starts at once with no delay or fade.
 */
using UnityEngine;
public class PlayGameMusicCommand : Command.ICommand { 
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;} 	

    [IoC.Inject]
    public AudioModel model {private get; set;}
    
    public MusicType musicType {private get; set;}
    
    public void Execute() {
		if (musicType == MusicType.GameMusic) {
			GameMusic();
		} else if (musicType == MusicType.CoinRushMusic) {
			CoinRushMusic();
		}
    }
	
	private void GameMusic() {
		AudioSource newMusic = PlayMusic(model.gameMusic, "GameMusic");
		model.gameMusic = newMusic;
	}
	
	private void CoinRushMusic() {
		Messenger.Broadcast("PAUSE_GAME_MUSIC");
		AudioSource newMusic = PlayMusic(model.coinRushMusic, "CoinRushMusic");
		model.coinRushMusic = newMusic;
	}
	
   	private AudioSource PlayMusic(AudioSource source, string track) {
        if(source == null) {
            GameObject music = Audio(track);
            source = music.GetComponent<AudioSource>();
            source.loop = true;
            source.mute = model.muteMusic;
        }
        // When music is muted the source is created and stored but not started.
        if(!model.muteMusic) {
            if(!source.isPlaying) {
                source.Play();
           }
        }
        return source;
	}
	
    private GameObject Audio(string type) {
        return objectPoolModel.GetObjectForType(type, true);
    }
    
}
