using UnityEngine;
using IoC;

public class GameOverScreenView : MonoBehaviour {

	// count 2 sec. for coins and score
	private const int COUNTER_SECONDS = 2;

	/// <summary>
	/// The counters advance a fixed amount per Update rather than per elapsed time. At 30 fps the
	/// two-second count takes four seconds.
	/// </summary>
	private const int FRAMES_PER_SECOND = 60;

	// Areas complete.
	public GameObject areasComplete;
	
	// best areas complete.
	public GameObject bestAreasComplete;

	// Score unit.
	public GameObject score;

	// Best score unit.
	public GameObject bestScore;

	// Premium currency unit.
	public GameObject premiumCurrency;

	// Coins from session.
	public GameObject coinsInSession;

	// total coins.
	public GameObject coinsTotal;

	// Sprite showing that the score is above the high score.
	public GameObject highScoreSprite;

	// double coins button
	public GameObject doubleCoinsButton;

	// Button for back to menu
	public GameObject homeButton;

	// Button for power ups window
	public GameObject boostsButton;

	// Button to start game
	public GameObject playButton;

	// button for posting score to Facebook
	public GameObject postToFacebookButton;

	private UILabel areasCompleteLabel;
	private UILabel bestAreasCompleteLabel;
	private UILabel scoreLabel;
	private UILabel bestScoreLabel;
	private UILabel premiumCurrencyLabel;
	private UILabel coinsInSessionLabel;
	private UILabel coinsTotalLabel;

	private float coinsInSessionCount;
	private float coinsTotalCount;
	private float scoreCount;
	private float totalCoinsMinusSessionCoins;
	
	private bool labelsSetUp = false;

	// sound time.
	private float soundtime;
	
	[Inject] public AreaModel areaModel { private get; set; }
	[Inject] public ScoreModel scoreModel { private get; set; }
	[Inject] public CoinsModel coinsModel { private get; set; }
	[Inject] public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

	// Use this for initialization
	public void Start () 
	{
		MonoInjection.Inject(this);

		SetUp();
		TopScoreTrophyPosition();

		soundtime = Time.realtimeSinceStartup;
		PopingButtonUtil.Pop(playButton);

		// OnEnable already ran before injection, so the check is repeated here once coinsModel is
		// set.
		DisplayDoubleCoins();
	}
	
	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		// OnEnable runs before Start, so coinsModel can still be null here.
		DisplayDoubleCoins();
	}

	private void SetUp()
	{
		areasCompleteLabel = areasComplete.GetComponent<UILabel>();
		areasCompleteLabel.text = (areaModel.areasComplete - 1).ToString();
		
		bestAreasCompleteLabel = bestAreasComplete.GetComponent<UILabel>();
		bestAreasCompleteLabel.text = (areaModel.highestAmountOfAreasComplete - 1).ToString();

		scoreCount = 0;
		scoreLabel = score.GetComponent<UILabel>();
		scoreLabel.text = scoreCount.ToString();

		bestScoreLabel = bestScore.GetComponent<UILabel>();
		bestScoreLabel.text = scoreModel.bestScore.ToString();

		premiumCurrencyLabel = premiumCurrency.GetComponent<UILabel>();
		premiumCurrencyLabel.text = premiumCurrencyModel.playerPremiumCurrency.ToString();

		coinsInSessionCount = coinsModel.sessionCoins;
		coinsInSessionLabel = coinsInSession.GetComponent<UILabel>();
		coinsInSessionLabel.text = coinsInSessionCount.ToString();

		coinsTotalCount = coinsModel.playerCoins;
		// The total starts below its final value and counts up. For example, 500 total with 40
		// session coins shows 460 and counts up to 500 while the session count falls from 40 to 0.
		totalCoinsMinusSessionCoins = coinsTotalCount - coinsInSessionCount;;
		coinsTotalLabel = coinsTotal.GetComponent<UILabel>();
		coinsTotalLabel.text = totalCoinsMinusSessionCoins.ToString();
		
		labelsSetUp = true;
	}
	
	public void Update()
	{
		// Update does nothing until SetUp has fetched the labels.
		if(labelsSetUp)
		{
			CountCoinsInSessionDown ();
			CountTotalCoinsUp ();
			CountScoreUp ();
		}
	}
	
	private void CountCoinsInSessionDown()
	{
		// Remove coins from session.
		if(coinsInSessionCount > 0)
		{
			// The step comes from the original session coins, not the remainder, so the count
			// falls linearly. For example, 20 coins means 1/6 per frame, which takes 120 frames.
			coinsInSessionCount -= CalculateAmountPerFrame(coinsModel.sessionCoins);
			// Rounding up keeps the label above 0 until the count is fully drained.
			coinsInSessionLabel.text = Mathf.CeilToInt(coinsInSessionCount).ToString();   
		}
		
		// Set coins from session to 0
		if(coinsInSessionCount < 0)
		{
			// Clamps the overshoot from the last float step.
			coinsInSessionCount = 0;
			coinsInSessionLabel.text = coinsInSessionCount.ToString();
		}
	}
	
	private void CountTotalCoinsUp()
	{
		float amountPerFrame = CalculateAmountPerFrame(coinsModel.sessionCoins);
		// coinsPerSecond is the counting rate in coins per second: 40 session coins give 20.
		float coinsPerSecond = Mathf.CeilToInt(amountPerFrame * FRAMES_PER_SECOND);

		// Uses the same step as the session countdown, so it stops when the session count reaches
		// 0.
		if(totalCoinsMinusSessionCoins < coinsTotalCount &&  coinsInSessionCount > 0)
		{
			float previousTotal = totalCoinsMinusSessionCoins;
			totalCoinsMinusSessionCoins += amountPerFrame;
			coinsTotalLabel.text = Mathf.CeilToInt(totalCoinsMinusSessionCoins).ToString();


			// At 2 coins per second or less, a sound plays on each whole-number change. Faster
			// counts play at most one sound every 0.2 s.
			if( coinsPerSecond <= 2 && Mathf.CeilToInt(previousTotal) != Mathf.CeilToInt(totalCoinsMinusSessionCoins))
			{
				Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Coin);
			}
			else if(coinsPerSecond > 2)
			{
				if(Time.realtimeSinceStartup - soundtime > 0.2f)
				{
					soundtime = Time.realtimeSinceStartup;
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Coin);
				}
			}
		}
		
		// Clamps any float overshoot and shows the exact final total, also when the session count
		// ran out first on the last frame.
		if(totalCoinsMinusSessionCoins >= coinsTotalCount || coinsInSessionCount <= 0)
		{
			totalCoinsMinusSessionCoins =  coinsTotalCount;
			coinsTotalLabel.text = totalCoinsMinusSessionCoins.ToString();
		}
	}
	
	private void CountScoreUp()
	{
		// A score of 0 means nothing counts. The step is score / 120, so the count finishes after
		// about 120 frames.
		if(scoreCount < scoreModel.score)
		{
			scoreCount += CalculateAmountPerFrame(scoreModel.score);
			scoreLabel.text = Mathf.CeilToInt(scoreCount).ToString();
		}
		
		if(scoreCount > scoreModel.score)
		{
			scoreCount = scoreModel.score;
			scoreLabel.text = scoreCount.ToString();
		}
	}
	
	// Calculates the coins amount per frame. E.g. coins 20 / 120 (frames) = 0.16
	private float CalculateAmountPerFrame(int value)
	{
		// Dividing by 2 makes the count last two seconds.
		float amountPerSecond = (float)value / COUNTER_SECONDS;
		return amountPerSecond / FRAMES_PER_SECOND;
	}

	// check what button is pressed.
	private void OnClickDelegate(GameObject obj)
	{
		if(UICamera.currentTouch.current != null && enabled)
		{				
			GameObject go = UICamera.currentTouch.current;
			if(go == playButton) 
			{
				StartGame();
			}
			if(go == homeButton)
			{
				Messenger.Broadcast("GO_TO_MENU_SCENE");
			}
			if(go == postToFacebookButton)
			{
				Messenger.Broadcast<int>("POST_SCORE_TO_FACEBOOK_WALL", scoreModel.score);
			}
			if(go == boostsButton)
			{
				Messenger.Broadcast("GO_TO_MENU_SCENE_POWER_UP_WINDOW");
			}
			if(go == doubleCoinsButton)
			{
				Messenger.Broadcast("DOUBLE_COINS_SCREEN");
			}
		}
	}

	private void StartGame()
	{
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.StartGameSound);
		Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
	}

	// Decide if top score trophy is visible or not
	private void TopScoreTrophyPosition()
	{
		// Uses >= so the trophy also shows when this run set the best score.
		if(scoreModel.score >= scoreModel.bestScore)
		{
			if(highScoreSprite.activeSelf == false)
			{
				highScoreSprite.SetActive(true);
			}
		} else {
			if(highScoreSprite.activeSelf)
			{
				highScoreSprite.SetActive(false);
			}
		}
	}
	
	// Removes double coins button if the player has already bought the double coins. 
	private void DisplayDoubleCoins()
	{
		// The null check covers calls from OnEnable, which runs before Start injects the models.
		if(coinsModel != null && coinsModel.doubleCoins)
		{
			doubleCoinsButton.SetActive(false);
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
