/*
 * Opens the encyclopedia over whatever screen is current and remembers that screen so BackButton
 * can return to it. Pause, upgrades and get-coins messages also close the encyclopedia.
 */
using UnityEngine;
using IoC;

public class EncyclopediaScreenPresentation : IInitialize
{
	
	[Inject]
	public ScreenModel model {private get;set;}
	
	[Inject]
	public IAnalytics analytics {private get;set;}
	
	GameObject previousScreen;
	
	public EncyclopediaScreenPresentation()
	{
		
	}
	
	public void OnInject()
	{
		Messenger.AddListener(GlobalMessages.ENCYCLOPEDIA_SCREEN, DisplayScreeen);		
		Messenger.AddListener(GlobalMessages.GAMESCREEN_PAUSE, 	HideScreen);
		Messenger.AddListener(GlobalMessages.UPGRADES_SCREEN, HideScreen);
		Messenger.AddListener(GlobalMessages.GET_COINS_SCREEN, HideScreen);
	}

	
	public void BackButton()
	{
		// The remembered screen is reactivated before the encyclopedia is hidden. previousScreen
		// is only set once DisplayScreeen has run.
		model.SetCurrentScreenActive(previousScreen);
		HideScreen();
	}
	
	private void DisplayScreeen()
	{
		analytics.LogEvent(GlobalMessages.ENCYCLOPEDIA_SCREEN);
		previousScreen = model.currentScreen;
		model.SetCurrentScreenActive(model.encyclopediaScreen);
	}
	
	
	private void HideScreen()
	{
        model.encyclopediaScreen.SetActive(false);
	}
}
