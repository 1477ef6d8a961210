/*
 * Shows the game-over screen on GAME_OVER_SCREEN and hides it when the double-coins screen opens.
 * On display it logs the screen plus the run's score, coins and areas cleared.
 */
using IoC;

public class GameOverScreenPresentation : IInitialize
{

	
	[Inject]
	public ScreenModel model {private get;set;}

	[Inject]
	public ScoreModel scoreModel {private get; set;}
	
	[Inject]
	public CoinsModel coinModel {private get; set;}

	[Inject]
	public AreaModel areaModel {private get; set;}
	
	[Inject]
	public IAnalytics analytics {private get;set;}
	
	public GameOverScreenPresentation()
	{
		
	}
	
	public void OnInject()
	{
		Messenger.AddListener(GlobalMessages.GAME_OVER_SCREEN, DisplayScreen);
		
		Messenger.AddListener(GlobalMessages.DOUBLE_COINS_SCREEN, HideScreen);
		
	}
	
	private void DisplayScreen()
	{
        analytics.LogEvent(GlobalMessages.GAME_OVER_SCREEN);
		// Each value is logged as a separate event with the number as text; for example, a score
		// of 1200 is sent as "1200".
		analytics.LogEventWihParams(GlobalMessages.PLAYER_SCORE, scoreModel.score.ToString());
		analytics.LogEventWihParams(GlobalMessages.PLAYER_COINS, coinModel.playerCoins.ToString());
		analytics.LogEventWihParams(GlobalMessages.TOTAL_AREAS_CLEARED, areaModel.areasComplete.ToString());

		model.SetCurrentScreenActive(model.gameOverScreen);
	}
	

	private void HideScreen()
	{
		model.gameOverScreen.SetActive(false);
	}
}
