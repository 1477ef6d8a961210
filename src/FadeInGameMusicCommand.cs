/*
 * Starts game or coin-rush music after a 0.2 second delay and ramps its volume from 0 to 1.
 * Execute only starts a coroutine, which picks the track by musicType once the wait is over. Each
 * music source is taken from the pool on first use and stored in AudioModel, so later calls reuse
 * it.
 */
using UnityEngine;
public class FadeInGameMusicCommand : Command.ICommand {
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;}    
    
    [IoC.Inject]
    public AudioModel model {private get; set;}
    
    public MusicType musicType {private get; set;}
    
    public void Execute() {
        Coroutiner.StartCoroutine(SelectAudio());
    }

	private System.Collections.IEnumerator SelectAudio() {
		yield return new UnityEngine.WaitForSeconds(.2f);
		if (musicType == MusicType.GameMusic) {
			GameMusic();
		} else if (musicType == MusicType.CoinRushMusic) {
			CoinRushMusic();
		}
	}
	
	private void GameMusic() {
		model.gameMusic = PlayMusic(model.gameMusic, "GameMusic");
	}
	
	private void CoinRushMusic() {
		Messenger.Broadcast("PAUSE_GAME_MUSIC");
		model.coinRushMusic = PlayMusic(model.coinRushMusic, "CoinRushMusic");
	}
	
   	/// <summary>
   	/// Creates and configures the source only when none is stored. When music is muted, the source
   	/// is returned without being played and no fade starts.
   	/// </summary>
   	private AudioSource PlayMusic(AudioSource source, string track) {
        if(source == null) {
            GameObject music = Audio(track);
            source = music.GetComponent<AudioSource>();
            source.loop = true;
            source.mute = model.muteMusic;
        }
        if(!model.muteMusic) {
            if(!source.isPlaying) {
                source.Play();
                Coroutiner.StartCoroutine(FadeIn(source));
            }
        }
        return source;
	}
	
	/// <summary>
	/// Volume rises by 0.002 each frame, so it reaches 1 after about 500 frames (roughly 8 seconds
	/// at 60 fps).
	/// </summary>
	private System.Collections.IEnumerator FadeIn(AudioSource music) {
		float t = 0;
		while(t < 1) {
			t += .002f;
			music.volume = t;
			yield return null;
		}
	}
		
    private GameObject Audio(string type) {
        return objectPoolModel.GetObjectForType(type, true);
    }
    
}
