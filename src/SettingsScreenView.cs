/*
 * Runs the settings screen. Clicks become messenger broadcasts, and the music and sound-effect
 * buttons each show an on or off icon that mirrors the injected audio model. The scene field, set
 * on the object, picks where the back button leads. Start injects the model and sets both icons;
 * after that each icon is refreshed only when its own button is clicked.
 */
using UnityEngine;
using IoC;

public class SettingsScreenView : MonoBehaviour 
{
	public GameObject backButton;
	public GameObject languageButton;
	public GameObject facebookButton;
	public GameObject tutorialButton;
	public GameObject musicButton;
	public GameObject soundEffectsButton;
	public GameObject helpSupportButton;
	
	public GameObject musicOn;
	public GameObject musicOff;
	public GameObject soundEffectsOn;
	public GameObject soundEffectsOff;
	
	public GameScenes scene;
	
	[Inject]
	public AudioModel audioModel {private get;set;}

	public void Start()	
	{
		MonoInjection.Inject(this);
		MusicState();
		SoundEffectsState();
	}
	
	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		
	}
	
	void OnClickDelegate(GameObject obj)
	{
		if(UICamera.currentTouch.current != null && base.enabled)
		{
			GameObject go = UICamera.currentTouch.current;
			if(go == backButton)
			{
				BackButton();
			}
			if(go == languageButton)
			{
				Messenger.Broadcast("SETTINGS_LANGUAGE");
			}
			if(go == facebookButton)
			{
				Messenger.Broadcast("LEADERBOARD_LOGIN");
			}
			if(go == tutorialButton)
			{
				// The tutorial button sends TITLE_SCREEN and then PLAY_TUTORIAL, in that order.
				Messenger.Broadcast("TITLE_SCREEN");
				Messenger.Broadcast("PLAY_TUTORIAL");
			}
			if(go == musicButton)
			{
				Messenger.Broadcast("MUTE_MUSIC");
				// Reads the mute flag again after the broadcast, so the icon follows what the
				// MUTE_MUSIC listener set.
				MusicState();
			}
			if(go == soundEffectsButton)
			{
				Messenger.Broadcast("MUTE_SOUND_EFFECTS");
				SoundEffectsState();
			}
			if(go == helpSupportButton)
			{
				Messenger.Broadcast("HELP_SUPPORT");
			}
		}
	}
	
	void BackButton()
	{
		// Only Title and Game are handled. Any other scene makes the back button do nothing.
		if(scene == GameScenes.Title)
		{
			Messenger.Broadcast("TITLE_SCREEN");
		}
		if(scene == GameScenes.Game)
		{
			Messenger.Broadcast("GAMESCREEN_PAUSE");
		}
	}
	
	void MusicState()
	{
		// The on and off icons are always set opposite, so exactly one shows.
		if(audioModel.muteMusic)
		{
			musicOff.SetActive(true);
			musicOn.SetActive(false);
		}
		else
		{
			musicOff.SetActive(false);
			musicOn.SetActive(true);
		}
	}
	
	void SoundEffectsState()
	{
		if(audioModel.muteSoundEffects)
		{
			soundEffectsOff.SetActive(true);
			soundEffectsOn.SetActive(false);
		}
		else
		{
			soundEffectsOff.SetActive(false);
			soundEffectsOn.SetActive(true);
		}
	}
	
	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
