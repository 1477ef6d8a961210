/*
 * Runs the title screen. Clicks become messenger broadcasts, and the start button picks the intro
 * or menu scene by whether the tutorial should play. An achievements icon is chosen by the Android
 * build variant. For the Google build, googleAchievementsIcon picks between the achievements icon
 * and the googlePlus icon; Start sets it from the sign-in state, and two messenger listeners
 * switch it later. The iOS icon is hidden in every case.
 */
using UnityEngine;
using IoC;

public class TitleScreenView : MonoBehaviour 
{
	public GameObject startButton;
	public GameObject settingsButton;
	public GameObject achievementsButton;
	public GameObject fbLeaderboardButton;
	public GameObject infoButton;

	public GameObject iosAchievements;
	public GameObject googleAchievements;
	public GameObject googlePlus;
	public GameObject amazonAchievements;
	/// <summary>
	/// True shows the achievements icon, false the googlePlus icon; read only by SetGoogleActive.
	/// </summary>
	bool googleAchievementsIcon;

	[Inject]
	public TutorialModel tutorialModel{private get;set;}
	[Inject]
	public IAchievementLeaderboard achievementLeaderboard{private get;set;}

	public void Start()
	{
		MonoInjection.Inject(this);
		PopingButtonUtil.Pop(startButton);

		Messenger.AddListener("SHOW_ACHIEVEMENT_ICON", SetGoogleAchiements);
		Messenger.AddListener("SHOW_GOOGLE_PLUS_ICON ", SetGooglePlusIcon);

		if(achievementLeaderboard.GetSignedIn())
		{
			SetGoogleAchiements();
		}
		else
		{
			SetGooglePlusIcon();
		}
		AchievementIcon();	

	}
	
	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}
	
	void SetGoogleAchiements()
	{
		googleAchievementsIcon = true;
		AchievementIcon();			
	}
	
	void SetGooglePlusIcon()
	{
		googleAchievementsIcon = false;
		AchievementIcon();		
	}
	
	/// <summary>
	/// display affects only the chosen icon and the other is always hidden, so at most one of the
	/// two shows.
	/// </summary>
	void SetGoogleActive(bool display)
	{
		if(googleAchievementsIcon)
		{
			googleAchievements.SetActive(display);
			googlePlus.SetActive(false);		
		}
		else
		{
			googlePlus.SetActive(display);
			googleAchievements.SetActive(false);
		}
	}

	void AchievementIcon()
	{
		// On the Amazon build both Google icons are hidden; with neither variant only the iOS icon
		// is changed.
		if(BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Google)
		{
			SetGoogleActive(true);
			amazonAchievements.SetActive(false);
		}
		else if(BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Amazon)
		{
			amazonAchievements.SetActive(true);
			SetGoogleActive(false);
		}						
		iosAchievements.SetActive(false);
	}

	void OnClickDelegate(GameObject obj)
	{
		if(UICamera.currentTouch.current != null && base.enabled)
		{
			GameObject go = UICamera.currentTouch.current;
			if(go == startButton)
			{
				StartClicked();
			}
			if(go == settingsButton)
			{
				Messenger.Broadcast("SETTINGS");
			}
			if(go == achievementsButton)
			{
				Messenger.Broadcast("SHOW_ACHIEVEMENTS");
			}
			if(go == fbLeaderboardButton)
			{
				Messenger.Broadcast("LEADER_BOARD_SCREEN");
			}
			if(go == infoButton)
			{
				Messenger.Broadcast("ABOUT_US_SCREEN");
			}
		}
	}

	void StartClicked()
	{
		// The tutorial flag picks between the intro scene and the menu scene.
		if(tutorialModel.playTutorial)
		{
			Messenger.Broadcast("GO_TO_INTRO_SCENE");
		}
		else
		{
			Messenger.Broadcast("GO_TO_MENU_SCENE");
		}
	}
	
	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
