/*
 * Routes messenger events to audio commands. OnInject builds each command once and registers the
 * listeners. Music events mostly call a command's Execute directly. Sound-effect events go through
 * private handlers that first set properties on a shared command instance and then run it, so each
 * property keeps whatever value the last handler set. Tick runs the cleanup command on every call,
 * apart from any event.
 */
using UnityEngine;
public class AudioController : IoC.IInitialize, ITickable {	
	/// <summary>
	/// Kept as a field, unlike the music commands bound straight to Execute, because PlayGameMusic
	/// and PlayCoinRushMusic set its musicType before each run.
	/// </summary>
	private PlayGameMusicCommand playGameMusicCommand;
	private PlayAudioCommand playAudioCommand;
	private Command.ICommand playAudioActorTargtedCommand;
    private Command.ICommand playAudioFootStepsCommand;
    private Command.ICommand playAudioStartButtonSoundCommand;
    private StopAudioCommand stopAudioCommand;
    private RemoveAudioWhenItsFinishedPlayingCommand removeAudioWhenItsFinishedPlayingCommand;
    
    [IoC.Inject]
	public Command.ICommandFactory commandFactory {private get; set;}
	
	/// <summary>
	/// Runs after injection, so commandFactory is set by the time BuildCommands uses it.
	/// </summary>
	public void OnInject() {
		BuildCommands();
	}
	
	private void BuildCommands() {
		playGameMusicCommand = commandFactory.Build<PlayGameMusicCommand>();
		Messenger.AddListener("PLAY_GAME_MUSIC", PlayGameMusic);
		Messenger.AddListener("PLAY_COIN_RUSH_MUSIC", PlayCoinRushMusic);
		// START_COUNTDOWN reuses the PLAY_GAME_MUSIC handler, so game music also starts when the
		// countdown does.
		Messenger.AddListener("START_COUNTDOWN", PlayGameMusic);
		var stopCoinRushMusicCommand = commandFactory.Build<StopCoinRushMusicCommand>();
		Messenger.AddListener("STOP_COIN_RUSH_MUSIC", stopCoinRushMusicCommand.Execute);
		var fadeInGameMusicCommand = commandFactory.Build<FadeInGameMusicCommand>();
        Messenger.AddListener("FADE_IN_GAME_MUSIC", fadeInGameMusicCommand.Execute);
		var pauseGameMusicCommand = commandFactory.Build<PauseGameMusicCommand>();
		Messenger.AddListener("PAUSE_GAME_MUSIC", pauseGameMusicCommand.Execute);
		var playMenuMusicCommand = commandFactory.Build<PlayMenuMusicCommand>();
		Messenger.AddListener("PLAY_MENU_MUSIC", playMenuMusicCommand.Execute);
		var pauseMenuMusicCommand = commandFactory.Build<PauseMenuMusicCommand>();
		Messenger.AddListener("PAUSE_MENU_MUSIC", pauseMenuMusicCommand.Execute);
		var stopMenuMusicCommand = commandFactory.Build<StopMenuMusicCommand>();
		Messenger.AddListener("STOP_MENU_MUSIC", stopMenuMusicCommand.Execute);
		var muteMusicCommand = commandFactory.Build<MuteMusicCommand>();
		Messenger.AddListener("MUTE_MUSIC", muteMusicCommand.Execute);
		var muteSoundEffects = commandFactory.Build<MuteSoundEffects>();
		Messenger.AddListener("MUTE_SOUND_EFFECTS", muteSoundEffects.Execute);
        var pauseEffectsCommand = commandFactory.Build<PauseSoundEffectsCommand>();
		Messenger.AddListener("PAUSE_GAME", pauseEffectsCommand.Execute);
        var resumeEffectsCommand = commandFactory.Build<ResumeSoundEffectsCommand>();
		Messenger.AddListener("RESUME_GAME", resumeEffectsCommand.Execute);
        
        //sound FX buil
        playAudioCommand = commandFactory.Build<PlayAudioCommand>();
        // These three are stored as the general ICommand interface because PlayAudio only needs to
        // run them, with no properties to set.
        playAudioActorTargtedCommand = commandFactory.Build<PlayAudioActorTargtedCommand>();
        playAudioFootStepsCommand = commandFactory.Build<PlayAudioFootStepsCommand>();
        playAudioStartButtonSoundCommand = commandFactory.Build<PlayAudioStartButtonSoundCommand>();
        Messenger.AddListener<AudioType>("PLAY_AUDIO", PlayAudio);
        Messenger.AddListener<AudioType, GameObject>("PLAY_STOPPABLE_AUDIO", PlayStoppableAudio);
        stopAudioCommand = commandFactory.Build<StopAudioCommand>();
        Messenger.AddListener<GameObject>("STOP_AUDIO", StopAudio);
        // Built here but bound to no message; Tick runs it instead.
        removeAudioWhenItsFinishedPlayingCommand = commandFactory.Build<RemoveAudioWhenItsFinishedPlayingCommand>();
	}
    
	/*********************** SOUND EFFECTS *************************************************/
	private void PlayGameMusic() {
 		// The command instance is shared with PlayCoinRushMusic, so musicType must be set on every
 		// call or the last caller's track would play.
 		playGameMusicCommand.musicType = MusicType.GameMusic;
		playGameMusicCommand.Execute();	
	}
	
	private void PlayCoinRushMusic() {
		playGameMusicCommand.musicType = MusicType.CoinRushMusic;
		playGameMusicCommand.Execute();
	}
	
    private void PlayAudio(AudioType audioType) {
		// ActorTargeted, Footsteps and StartGameSound each have their own command. Every other
		// type goes through the shared PlayAudioCommand, which maps audioType to a pooled sound
		// name.
		if(audioType == AudioType.ActorTargeted) {
            playAudioActorTargtedCommand.Execute();
        } else if(audioType == AudioType.Footsteps) {
            playAudioFootStepsCommand.Execute();
        } else if(audioType == AudioType.StartGameSound) {
            playAudioStartButtonSoundCommand.Execute();
        } else{
			playAudioCommand.audioType = audioType;
			playAudioCommand.Execute();
        }
    }
	
    private void PlayStoppableAudio(AudioType audioType, GameObject playFromObject) {
        // playFromObject is set before Execute so PlayAudioCommand registers the new source as
        // stoppable under this object. PlayAudioCommand clears the property once it has done so.
        playAudioCommand.playFromObject = playFromObject;
		playAudioCommand.audioType = audioType;
		playAudioCommand.Execute();
	}
	
    private void StopAudio(GameObject stopFromObject) {
        // The object is the key that PLAY_STOPPABLE_AUDIO registered the sound under;
        // StopAudioCommand looks the source up by it.
        stopAudioCommand.stopFromObject = stopFromObject;
        stopAudioCommand.Execute();
    }
    
    /***************************************** TICK ************************************************/
    public void Tick(float delta) {
        // Called on every tick with no regard to delta.
        removeAudioWhenItsFinishedPlayingCommand.Execute();
    }
}
