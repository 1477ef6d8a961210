/*
 * Hides the gameplay screen when the game pauses or ends, and makes it the current screen again
 * when the pause screen resumes.
 */
using UnityEngine;
using IoC;

public class GameScreenPresentation : IInitialize
{

	
	[Inject]
	public ScreenModel model {private get;set;}
	
	public GameScreenPresentation()
	{
		
	}
	
	public void OnInject()
	{
		Messenger.AddListener(GlobalMessages.GAMESCREEN_PAUSE, HideGameScreen);
		
		Messenger.AddListener(GlobalMessages.END_GAME, HideGameScreen);       
		
		Messenger.AddListener(GlobalMessages.PAUSESCREEN_RESUME, ResumeGame);

	}
	
	private void HideGameScreen()
	{
		model.gameScreen.SetActive(false);
	}
	
	private void ResumeGame()
	{
		model.SetCurrentScreenActive(model.gameScreen);
		
	}
}
