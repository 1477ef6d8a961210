/// <summary>
/// Toggles the music mute flag and applies it to the menu and game music sources when they exist;
/// coin-rush music is not updated here.
/// </summary>
public class MuteMusicCommand  : Command.ICommand {
  	[IoC.Inject]
    public AudioModel model {private get; set;}
	public void Execute() {
	    model.muteMusic = !model.muteMusic;
       	if(AudioModel.menuMusic != null) {
	        AudioModel.menuMusic.mute = model.muteMusic;
	    }
	    if(model.gameMusic != null) {
            model.gameMusic.mute = model.muteMusic;
        }
	}
}
