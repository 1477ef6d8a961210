/*
 * Handles the Escape key each frame and turns it into back navigation by broadcasting Messenger
 * events, choosing the event from the screen model's current and previous screens. Tick calls
 * BackButton on every frame. The advert gets the first chance to consume the press. Otherwise any
 * pop-up is closed and the first matching branch of an ordered if-chain decides what happens next,
 * so earlier branches take precedence over later ones. Separately, a BACK_BUTTON_ALERT message
 * ends the game, but only when the purchase screen was opened from the continue screen.
 */
using UnityEngine;

public class BackButtonManager : IoC.IInitialize, ITickable
{	
	[IoC.Inject]
	public ScreenModel screenModel { private get; set; }

	[IoC.Inject]
	public IAdvert advert { private get; set; }

	public void OnInject()
	{	
		Messenger.AddListener("BACK_BUTTON_ALERT", BackButtonAlert);
	}

	public void Tick(float delta)
	{
		BackButton();
	}

	private void BackButton()
    {	
		if(Input.GetKeyDown(KeyCode.Escape))
        {
			if(advert != null)
			{
				// A true result means the advert handled the key, so no pop-up is closed and no
				// screen changes this press.
				if(advert.OnBackPressed()) 
				{
					return;
				}
			}

			// Sent on every press the advert did not consume, before any screen branch runs,
			// including when no branch below matches.
			Messenger.Broadcast("CLOSE_POP_UP");

			if(screenModel.currentScreen == screenModel.titleScreen || 
				screenModel.currentScreen == screenModel.gameScreen ||
			   	screenModel.currentScreen == screenModel.menuScreen)
            {
				Messenger.Broadcast("BACK_BUTTON");	
            }
			else if(screenModel.currentScreen == screenModel.pauseScreen)
			{
				ResumeGame();
			}
			else if(screenModel.currentScreen == screenModel.contineScreen)
			{
				Messenger.Broadcast("END_GAME");	
			}
			else if(screenModel.currentScreen == screenModel.gameOverScreen)
			{
				Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
			}
			else if(screenModel.currentScreen == screenModel.settingsScreen 
				&& screenModel.previousScreen == screenModel.languageScreen)
			{
				// Settings opened from the language screen goes back to the title screen and also
				// raises the game-screen pause.
				Messenger.Broadcast("TITLE_SCREEN");
				Messenger.Broadcast("GAMESCREEN_PAUSE");
			}
			else if(screenModel.previousScreen == screenModel.rateAppScreen)
			{
				// This branch tests only the previous screen, so it catches any current screen not
				// matched above whenever the rate-app screen came before it.
				Messenger.Broadcast("TITLE_SCREEN");
			}
			else if(screenModel.currentScreen == screenModel.characterSelectScreen ||
			        screenModel.currentScreen == screenModel.cutlassSelectScreen   ||
			        screenModel.currentScreen == screenModel.upgradesScreen        ||
					screenModel.currentScreen == screenModel.getCoinsScreen        ||
			        screenModel.currentScreen == screenModel.getFreeCoinsScreen)
			{	
				Messenger.Broadcast("MENU_SCREEN");
			}
			else if(screenModel.currentScreen != screenModel.mysteryBoxScreen
			        && screenModel.currentScreen != screenModel.purchaseScreen
			        && screenModel.currentScreen != null
			        && screenModel.previousScreen != null)
			{	
				// Generic fallback that hides the current screen and reactivates the previous one;
				// on the mystery box or purchase screens, or when either screen is null, the press
				// does nothing beyond closing pop-ups.
				screenModel.currentScreen.SetActive(false);
				screenModel.SetCurrentScreenActive(screenModel.previousScreen);
			}
        }	
    }

	private void ResumeGame()
	{
		Messenger.Broadcast("PAUSESCREEN_RESUME");
		Messenger.Broadcast("START_COUNTDOWN");
	}
	
	private void BackButtonAlert()
	{
		// Both conditions are needed: the purchase screen alone, without having come from the
		// continue screen, is ignored.
		if(screenModel.currentScreen == screenModel.purchaseScreen
			&& screenModel.previousScreen == screenModel.contineScreen)
		{
			Messenger.Broadcast("END_GAME");
		}
	}
}
