/*
 * Runs the paid-continue offer after a game-over hit. It pauses the music, plays the continue
 * sound, raises the continue cost and shows the screen, and the player then either pays premium
 * currency or ends the game. After a payment, CONTINUE_GAME starts a countdown and returns to the
 * game screen. displayView records whether the offer is open, so a pause or resume during the
 * offer ends the game. Public getters give the view its text: the localized reason, the points
 * short of the best score, the player's balance and the cost.
 */
using UnityEngine;
using IoC;

public class ContinueScreenPresentation : AbstractPresentation, IInitialize
{
	
	[Inject]
	public ScoreModel scoreModel {private get;set;}
	
	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel {private get;set;}
	
	[Inject]
	public GameStateModel gameStateModel {private get;set;}

	[Inject]
	public PlayerModel playerModel {private get;set;}
	
	[Inject]
	public PlayerCharactersModel playerCharactersModel {private get;set;}
	
	public readonly string premiumCurrencyChanged = "premiumCurrencyChanged";

	
	private int continueCost;
	
	private bool displayView = false;
	
	public ContinueScreenPresentation()
	{
		
	}
	
	public void OnInject()
	{
		Messenger.AddListener<GameOverReason>(GlobalMessages.GAME_OVER_HIT, ShowcontineScreen);
		
		Messenger.AddListener(GlobalMessages.SCREENS_SET, HideScreen);
		
		Messenger.AddListener(GlobalMessages.END_GAME, HideScreen);
		// The offer is over once the game ends, however it ended.
		Messenger.AddListener(GlobalMessages.END_GAME, () => displayView = false);
		
		Messenger.AddListener<InternalPaymentDetails>(GlobalMessages.CONTINUE_GAME, ContineGame);
		
		Messenger.AddListener(GlobalMessages.PAYMENT_FAIL_EXTERNAL, GameOver);
		
		Messenger.AddListener(GlobalMessages.PURCHASE_ALERT_CLOSED, PurchaseContinueGame);
		
		Messenger.AddListener<int>(GlobalMessages.PREMIUM_CURRENCY_UPDATE, PremiumCurrencyUpdate);
		
		Messenger.AddListener(GlobalMessages.APPLICATION_PAUSE_RESUME, PauseResume);
	}
	
	protected override void SetScreen()
	{
		analyticsScreen = GlobalMessages.GAME_OVER_HIT;
		screen = screenModel.contineScreen;
	}
	
	private void ShowcontineScreen(GameOverReason gameOverReason)
	{
		// A hit that arrives after the game state is Finished is ignored, so the offer does not
		// reopen.
		if (gameStateModel.state != GameState.Finished)
		{
			displayView = true;
			gameStateModel.gameOverReason = gameOverReason;
			
			Messenger.Broadcast(GlobalMessages.PAUSE_GAME_MUSIC);
			Messenger.Broadcast<AudioType>(GlobalMessages.PLAY_AUDIO, AudioType.Continue);
			
			// The cost is raised before the screen is shown, so a later ContineCost call returns
			// the increased price.
			premiumCurrencyModel.IncreaseContinueCost();
					
			DisplayScreen();
		}
	}
	
	private void ContineGame(InternalPaymentDetails paymentDetails)
	{
		// Closing the offer here stops a later pause or resume from ending the game.
		displayView = false;
		analytics.LogEvent(GlobalMessages.CONTINUE_GAME_USING_PREMIUM_CURRENCY);
		Messenger.Broadcast(GlobalMessages.START_COUNTDOWN);
		
		Messenger.Broadcast(GlobalMessages.CHECK_IF_AREA_COMPLETE);
		
		HideScreen();
		screenModel.SetCurrentScreenActive(screenModel.gameScreen);
	}
	
	private void PremiumCurrencyUpdate(int value)
	{
		UpdateProperty(premiumCurrencyChanged);
	}
	
	private void PauseResume()
	{
		// Pausing or resuming the app while the offer is open gives up the continue and ends the
		// game.
		if (displayView)
		{
			GameOver();
		}	
	}
	
	public string GetResonForGameEnd()
	{
		string reason = string.Empty;
		// Any reason not listed in the switch returns an empty string.
		switch (gameStateModel.gameOverReason)
		{
		case GameOverReason.Projectile:
			reason = Localization.instance.Get("continueScreenReasonProjectile");
			break;
		case GameOverReason.Bomb:
			reason = Localization.instance.Get("continueScreenReasonBomb");
			break;
		case GameOverReason.ShieldBomb:
			reason = Localization.instance.Get("continueScreenReasonShieldBomb");
			break;
		}
				
		return reason;
	}
	
	public string GetScoreForBestNeeded()
	{
		// The result is negative once the score has passed the best score; for example, best 100
		// and score 120 give "-20".
		return (scoreModel.bestScore - scoreModel.score).ToString();
	}
	
	public string PlayerPremiumCurrencyString()
	{
		return premiumCurrencyModel.playerPremiumCurrency.ToString();
	}
	
	public int ContineCost()
	{
		int cost = premiumCurrencyModel.GetContinueCost();
		
		PlayerCharacterType playerCharacterType = playerModel.playerCharacter.playerCharacterType;
		
		// in the instance the character can continue without paying premium coin
		bool premiumCurrencyGivenFirstFree = playerCharactersModel.CurrentCharacterPremiumCurrencyGivenFirstFree(playerCharacterType);
		
		if (premiumCurrencyGivenFirstFree)
		{
			// When the current character gets its first continue free, the price is 0, whatever
			// the model's cost is.
			cost = 0;
		}
		
		// The cost is cached so that PurchaseContinueGame charges the amount last shown. It stays
		// zero until ContineCost is first called.
		continueCost = cost;
		
		return cost;
	}
	
	public void PurchaseContinueGame()
	{
		InternalPaymentDetails paymentDetails;
		paymentDetails = new InternalPaymentDetails();
		
		paymentDetails.paymentType = InternalPaymentType.PremiumCurrency;
		paymentDetails.paymentAmount = continueCost;
		// CONTINUE_GAME is the callback message, and this class listens for it with ContineGame.
		paymentDetails.callbackMessage = GlobalMessages.CONTINUE_GAME;
		
		Messenger.Broadcast<InternalPaymentDetails>(GlobalMessages.MAKE_PAYMENT, paymentDetails);
	}
	
	public void GameOver()
	{
		Messenger.Broadcast(GlobalMessages.END_GAME);
	}
}
