/// <summary>
/// Stops coin-rush music if it exists and is playing, then always broadcasts PLAY_GAME_MUSIC to go
/// back to game music.
/// </summary>
public class StopCoinRushMusicCommand : Command.ICommand {
  	[IoC.Inject]
    public AudioModel model {private get; set;}
	
	public void Execute() {
    	if(model.coinRushMusic && model.coinRushMusic.isPlaying) {
           model.coinRushMusic.Stop();
    	}
    	Messenger.Broadcast("PLAY_GAME_MUSIC");
	}

}
