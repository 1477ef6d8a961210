/*
 * Activates the given screen and broadcasts CHANGE_SCREEN.
 */
using UnityEngine;
using IoC;

public class SetCurrentScreenCommand : Command.ICommand 
{
	[Inject]
	public ScreenModel screenModel { private get; set; }
	
	public GameObject screen;
	
    public void Execute ()
    {    	
		screen.SetActive(true);
		
		// Any screen other than these nine main screens is treated as a pop-up. It starts at 90%
		// size and tweens to full size over 0.1 seconds.
		if (screen != screenModel.titleScreen &&
			screen != screenModel.menuScreen &&
			screen != screenModel.gameScreen &&
			screen != screenModel.upgradesScreen &&
			screen != screenModel.getCoinsScreen &&
			screen != screenModel.getFreeCoinsScreen &&
			screen != screenModel.characterSelectScreen &&
			screen != screenModel.mysteryBoxScreen &&
			screen != screenModel.cutlassSelectScreen)
		{
			screen.transform.localScale = new Vector3(0.9f, 0.9f, 1f);		
			TweenScale.Begin(screen, 0.1f, Vector3.one);
		}
		
		Messenger.Broadcast("CHANGE_SCREEN");
    }
}
