/*
 * Drives the in-game HUD: labels for session coins, score, localized high score and multiplier,
 * the coin icon pulse, the area banner and the pause overlay. Start injects the models, caches and
 * fills the labels, then subscribes handlers to Messenger events. The multiplier pulse and the
 * booster count-up chain NGUI TweenScale callbacks, and each returns to the resting scale captured
 * in SetUpLabels. Pause clicks arrive through the generic NGUI event handler while the component
 * is enabled, and the BACK_BUTTON message takes the same PauseGame path.
 */
using UnityEngine;
using System.Collections;
using IoC;
using System;

public class GameScreenView : MonoBehaviour {

	// coins sprite and label on the game screen. 
	public GameObject coins;
	// score sprite and label on the game screen.
	public GameObject score;
	// multiplier on the game screen.
	public GameObject multiplier;
	// coins sprite
	public GameObject coinsSprite;
	// double coins sprite
	public GameObject doubleCoinsSprite;
	// highscore label
	public GameObject highScore;

	// area counter label holder
	public GameObject areaCounterHolder;
	// area counter label
	public GameObject areaCounterText;

	// backplate behind the multiplier
	public GameObject multiplierBackplate;

	// invisble pause overlay 
	public GameObject pauseOverlay;

	// Animated pause button
	public GameObject pauseButton;

	private UILabel coinsLabel;
	private UILabel scoreLabel;
	private UILabel highScoreLabel;
	private UILabel multiplierLabel;
	private UILabel areaCounterLabel;

	// Boolean for ending multiple tween calls.
	private bool canScaleCoinSprite = true;

	// The multiplier's own scale, which every pulse starts from and returns to.
	private Vector3 multiplierScale;

	// models
	[Inject] public CoinsModel coinsModel {private get; set;}
	[Inject] public ScoreModel scoreModel {private get; set;}
	[Inject] public GameStateModel gameStateModel {private get; set;}
	[Inject] public PowerUpModel powerUpModel {private get; set;}
	[Inject] public TutorialModel tutorialModel { private get; set; }
	[Inject] public AreaModel areaModel { private get; set; }

	// Use this for initialization
	public void Start () {
		// Injection has to come first, because SetUpLabels and the later setup steps read the
		// injected models.
		MonoInjection.Inject(this);
		SetUpLabels();
		Listeners();
		// The banner and backplate stay hidden until AreaUpdated or ScoreBoosterUpdate shows them,
		// and the pause overlay starts active.
		areaCounterHolder.SetActive(false);
		multiplierBackplate.SetActive(false);
		pauseOverlay.SetActive(true);
		SetUpCoinSprite();
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	private void SetUpLabels()
	{
		coinsLabel = coins.GetComponent<UILabel>();
		CoinsUpdate(coinsModel.sessionCoins);

		scoreLabel = score.GetComponent<UILabel>();
		ScoreUpdate(scoreModel.score);

		highScoreLabel = highScore.GetComponent<UILabel>();
		BestScoreUpdate(scoreModel.bestScore);

		multiplierLabel = multiplier.GetComponent<UILabel>();
		// Captured before any tween runs, so every pulse grows from and shrinks back to the
		// resting size rather than a size left partway through a tween.
		multiplierScale = multiplier.transform.localScale;
		MultiplierUpdate();

		areaCounterLabel = areaCounterText.GetComponent<UILabel>();
	}

	// sets up all listeners.
	private void Listeners ()
	{
		// The int payloads are ignored by these handlers, which re-read the models instead;
		// MISSION_COMPLETE shares MultiplierUpdate, and BACK_BUTTON goes through the same state
		// check as the pause button.
		Messenger.AddListener<int>("COINS_UPDATE", CoinsUpdate);
		Messenger.AddListener<int>("SCORE_UPDATE", ScoreUpdate);
		Messenger.AddListener<int>("BEST_SCORE_UPDATE", BestScoreUpdate);
		Messenger.AddListener("COIN_COLLECTED", CoinCollected);
		Messenger.AddListener("MULTIPLIER_UPDATE", MultiplierUpdate);
		Messenger.AddListener("MISSION_COMPLETE", MultiplierUpdate);
		Messenger.AddListener("PLAYER_FINISH_MOVEMENT", AreaUpdated);
		Messenger.AddListener("POWER_UP_SINGLE_USE_SCORE_BONUS", ScoreBoosterUpdate);
		Messenger.AddListener("RESUME_GAME", DisplayPauseButton);
		Messenger.AddListener("PAUSE_GAME", HidePauseButton);
		Messenger.AddListener("BACK_BUTTON", PauseGame);
		Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE", ChangeLanguage);
	}

	// Hide pause button.
	private void HidePauseButton ()
	{
		// PAUSE_GAME raises the overlay and RESUME_GAME clears it, which is the reverse of what
		// the method names suggest.
		pauseOverlay.SetActive(true);
	}

	// Display pause button.
	private void DisplayPauseButton ()
	{
		pauseOverlay.SetActive(false);
	}

	// sets correct coin sprite on start.
	private void SetUpCoinSprite()
	{
		// The doubleCoins flag picks which of the two coin sprites is active, and CoinCollected
		// later pulses whichever one that is.
		if(coinsModel.doubleCoins) 
		{
			coinsSprite.SetActive(false);
			doubleCoinsSprite.SetActive(true);
		} 
		else 
		{
			coinsSprite.SetActive(true);
			doubleCoinsSprite.SetActive(false);
		}
	}

	// Updates coins.
	private void CoinsUpdate(int value)
	{
		coinsLabel.text = coinsModel.sessionCoins.ToString();
	}

	// Updates score.
	private void ScoreUpdate (int value)
	{
		scoreLabel.text = scoreModel.score.ToString();
	}

	// Updates highscore.
	private void BestScoreUpdate (int value)
	{
		// The localized text is a format pattern that takes the best score as its first argument;
		// ChangeLanguage calls this again to pick up the new pattern.
		string bestScoreText = Localization.instance.Get("gameScreenHighScore");
		highScoreLabel.text = string.Format(bestScoreText, scoreModel.bestScore.ToString());

	}
		
	// Updates multiplier.
	private void MultiplierUpdate()
	{
		Color multiplierColor = TextColortUtil.ConvertColor(71, 208, 0);
		Color doubleMultiplierColor = new Color(1.0f, 0.863f, 0.192f, 1.0f);

		Color multiplierOutlineColor = TextColortUtil.ConvertColor(0, 87, 0);
		Color doubleMultiplierOutlineColor = TextColortUtil.ConvertColor(83, 37, 1);

		// The power-up colours apply whenever the multiplier power-up is in any state other than
		// NotInUse; otherwise the plain pair is used.
		multiplierLabel.text = "x"+scoreModel.GetScoreMultiplier();
		multiplierLabel.color = powerUpModel.multiplier == PowerUpInUse.NotInUse ? multiplierColor : doubleMultiplierColor;
		multiplierLabel.effectStyle = UILabel.Effect.Outline;
		multiplierLabel.effectColor = powerUpModel.multiplier == PowerUpInUse.NotInUse ? multiplierOutlineColor : doubleMultiplierOutlineColor;

		ScaleMultiplier();
	}

	// Updates multiplier.
	private void ScoreBoosterUpdate()
	{
		multiplierBackplate.SetActive(true);

		// The multiplier before this session's score booster, for example a multiplier of 5 with a
		// booster of 3 gives 2, so Scale shows x3, x4 and x5 in turn.
		int oldValue = scoreModel.GetScoreMultiplier() - scoreModel.GetScoreBoosterForSession();
		int maxValue = scoreModel.GetScoreMultiplier();
		
		Scale(oldValue, maxValue);
	}

	// Scales up multiplier but jumping values one at the time.
	private void Scale(int oldValue, int maxValue)
	{
		// Recurses through tween callbacks: each step shows the next value, grows to 1.5 times
		// over 0.3 s, shrinks back over 0.3 s, then calls itself, stopping once currentValue
		// reaches maxValue; counting from 2 to 5 takes three steps, about 1.8 s.
		if(oldValue < maxValue)
		{
			// Increasing value
			int currentValue = oldValue + 1;

			// Scale
			float scale = 1.5f;
			
			Vector3 startScale = multiplierScale;
			Vector3 maxScale = new Vector3(startScale.x * scale, startScale.y * scale, startScale.z);

			multiplierLabel.text = "x"+currentValue;

			float time = 0.3f;
			TweenScale.Begin(multiplier, time, maxScale).onFinished = (UITweener tween) =>
			{
				TweenScale.Begin(multiplier, time, startScale).onFinished = (UITweener tweener) =>
				{
					Scale(currentValue, maxValue);
				};
			};
		}
	}

	// scales up multiplier
	private void ScaleMultiplier()
	{
		// While the multiplier power-up is not in use, this calls itself after each 0.6 s grow and
		// shrink, so the pulse repeats; once the power-up is in use, the chain ends after the
		// current cycle.
		if(powerUpModel.multiplier == PowerUpInUse.NotInUse) {
			// Scale
			float scale = 1.5f;

			Vector3 startScale = multiplierScale;
			Vector3 maxScale = new Vector3(startScale.x * scale, startScale.y * scale, startScale.z);
			
			float time = 0.3f;
			TweenScale.Begin(multiplier, time, maxScale).onFinished = (UITweener tween) =>
			{
				TweenScale.Begin(multiplier, time, startScale).onFinished = (UITweener tweener) =>
				{
					ScaleMultiplier();
				};
			};
		}
	}
	
	// check what button is pressed.
	private void OnClickDelegate(GameObject obj)
	{
		// Compares the touched object with the pause button and skips clicks while the component
		// is disabled.
		if(UICamera.currentTouch.current != null && enabled)
		{				
			GameObject go = UICamera.currentTouch.current;
			if(go == pauseButton) 
			{
				PauseGame();		
			}
		}
	}

	// Pauses the game
	private void PauseGame()
	{
		// Broadcasts only when the state is neither Paused nor Finished, so pause clicks and back
		// presses in those states do nothing.
		if(gameStateModel.state != GameState.Paused && gameStateModel.state != GameState.Finished)
		{
			Messenger.Broadcast("PAUSE_GAME");
			Messenger.Broadcast("GAMESCREEN_PAUSE");
		}
	}

	// Scales the coin appearing in the left corner when a coin has been collected.
	private void CoinCollected()
	{
		// The flag is cleared on every call and set again only when the shrink tween ends, so
		// coins collected during the 0.2 s pulse start no overlapping tweens.
		if(canScaleCoinSprite)
		{
			GameObject sprite = coinsSprite.activeSelf ? coinsSprite : doubleCoinsSprite;

			// Scale
			Vector3 pulseScale = new Vector3(70, 70, 1);

			Vector3 startScale = sprite.transform.localScale;
			float time = 0.1f;
			TweenScale.Begin(sprite, time, pulseScale).onFinished = (UITweener tween) =>
			{
				TweenScale.Begin(sprite, time, startScale).onFinished = (UITweener tweener) =>
				{
					canScaleCoinSprite = true;
				};
			};
		}

		canScaleCoinSprite = false;
	}

	// Updates areas messages
	private void AreaUpdated()
	{
		// Don't display area counter when the power up is in use.
		if(powerUpModel.coinArea == PowerUpInUse.NotInUse && tutorialModel.playTutorial == false && areaModel.areasComplete > 0)
		{
			// Start and mid position
			float yPos = areaCounterHolder.transform.localPosition.y;
			// The banner slides from x 140 to x 0 at its current height over 0.25 s, and
			// DisplayAreaCounter later slides it back to startPos.
			Vector3 startPos = new Vector3(140, yPos, 0);
			Vector3 endPos = new Vector3(0, yPos, 0);

			areaCounterHolder.SetActive(true);
			areaCounterHolder.transform.localPosition = startPos;

			// Update area text.
			string areaCount = Localization.instance.Get("gameScreenArea");
			areaCounterLabel.text = string.Format(areaCount, areaModel.areasComplete.ToString());

			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.AreaBannerAppear);

			TweenPosition moveIn = TweenPosition.Begin(areaCounterHolder, 0.25f, endPos);
			moveIn.method = UITweener.Method.EaseIn;
			moveIn.onFinished = (UITweener tweener) =>
			{
				StartCoroutine(DisplayAreaCounter(startPos));
			};
		}
	}
	
	// displays area counter for 3 sec.
	private IEnumerator DisplayAreaCounter(Vector3 startPos)
	{
		// Waits three seconds after the slide-in finishes, then slides the banner out and
		// deactivates it when that tween ends.
		yield return new WaitForSeconds(3);
		
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.AreaBannerDisappear);
		
		TweenPosition.Begin(areaCounterHolder, 0.25f, startPos).onFinished = (UITweener tweener) =>
		{
			areaCounterHolder.SetActive(false);
		};
	}

	private void ChangeLanguage(LanguageType lang)
	{
		// Rebuilds the high-score text so it uses the pattern for the new language.
		BestScoreUpdate(scoreModel.bestScore);
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
