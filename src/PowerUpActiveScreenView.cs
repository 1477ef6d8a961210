/*
 * Shows a short banner when a power-up is collected or a single-use boost is applied. Listeners
 * registered in Start route each event to a handler that hides every icon, shows the matching one
 * and fills the labels, then broadcasts DISPLAY_POP_UP with the holder for 1.5 seconds. Collected
 * power-ups also get a level derived from their upgrade grade and show no banner while the
 * tutorial plays. A collected type with no case in PowerUpName clears the name label and shows no
 * banner.
 */
using UnityEngine;
using IoC;

public class PowerUpActiveScreenView : MonoBehaviour 
{		
	public GameObject powerUpActiveHolder;
	public GameObject powerUpActive;
	public GameObject powerUpLevel;
	public GameObject cutlass;
	public GameObject coinMagnet;
	public GameObject mulitplier;
	public GameObject destroyBombAndShield;
	public GameObject enemiesDieOnOneHit;
	public GameObject coinAreas;
	public GameObject playerProjectileBomb;
	public GameObject areaSkip;
	public GameObject scoreBonus;
	
	UILabel powerUpActiveLabel;
	UILabel powerUpLevelLabel;
	
	[Inject]
	public PowerUpModel powerUpModel{private get;set;}
	[Inject]
	public TutorialModel tutorialModel{private get;set;}
	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel{private get;set;}
	
	public void Start()	
	{	
		MonoInjection.Inject(this);
		// The holder starts hidden; showing it is left to the DISPLAY_POP_UP listener.
		powerUpActiveHolder.SetActive(false);
		SetUpLabels();		
		Listeners();
	}
	
	void SetUpLabels()
	{
		powerUpActiveLabel = powerUpActive.GetComponent<UILabel>();
		powerUpLevelLabel = powerUpLevel.GetComponent<UILabel>();
	}
	
	void Listeners()
	{
		Messenger.AddListener<InGamePowerUpType>("POWER_UP_COLLECTED", PowerUpCollected);
		Messenger.AddListener("POWER_UP_SINGLE_USE_CUTLASS", PowerUpSingleUseCutlass);
		Messenger.AddListener("POWER_UP_SINGLE_USE_AREA_SKIP", PowerUpSingleUseAreaSkip);
		Messenger.AddListener("POWER_UP_SINGLE_USE_SCORE_BONUS", PowerUpSingleUseScoreBonus);
	}

	/// <summary>
	/// Unlike the other two single-use handlers this goes through PowerUpCollected, so it shows a
	/// level and is suppressed during the tutorial.
	/// </summary>
	void PowerUpSingleUseCutlass()
	{
		PowerUpCollected(InGamePowerUpType.Cutlass);
	}

	void PowerUpSingleUseAreaSkip()
	{
		HideIcons();
		areaSkip.SetActive(true);
		// Boosts have no upgrade level, so the level label is cleared rather than left with the
		// previous power-up's text.
		powerUpLevelLabel.text = string.Empty;
		powerUpActiveLabel.text = Localization.instance.Get("upgradesHeadstart");
		DisplayPopUp();
	}

	void PowerUpSingleUseScoreBonus()
	{
		HideIcons();
		scoreBonus.SetActive(true);
		powerUpLevelLabel.text = string.Empty;
		powerUpActiveLabel.text = Localization.instance.Get("upgradesScoreBooster");
		DisplayPopUp();
	}

	void PowerUpCollected(InGamePowerUpType type)
	{
		if(!tutorialModel.playTutorial)
		{
			HideIcons();
			bool hasBanner = PowerUpName(type);
			if(hasBanner)
			{
				DisplayPopUp();
			}
		}
	}

	/// <summary>
	/// Clearing all nine icons first leaves only the newest event's icon visible when banners
	/// follow each other.
	/// </summary>
	void HideIcons()
	{
		cutlass.SetActive(false);
		coinMagnet.SetActive(false);
		mulitplier.SetActive(false);
		destroyBombAndShield.SetActive(false);
		enemiesDieOnOneHit.SetActive(false);
		coinAreas.SetActive(false);
		playerProjectileBomb.SetActive(false);
		scoreBonus.SetActive(false);
		areaSkip.SetActive(false);
	}

	bool PowerUpName(InGamePowerUpType type)
	{
		// Any type without a case returns false, leaving every icon hidden and the name label
		// empty, so the caller skips the banner.
		bool hasBanner = true;
		string label = string.Empty;
		switch(type)
		{
			case InGamePowerUpType.Cutlass:
				cutlass.SetActive(true);	
				PowerUpLevel(PowerUp.Cutlas);
				label = Localization.instance.Get("goalsScreenCutlass");
				break;
			case InGamePowerUpType.CoinMagnet:
				coinMagnet.SetActive(true);	
				PowerUpLevel(PowerUp.CoinMagnet);
				label = Localization.instance.Get("goalsScreenCoinMagnet");
				break;
			case InGamePowerUpType.Mulitplier:
				mulitplier.SetActive(true);	
				PowerUpLevel(PowerUp.Multiplier);
				label = Localization.instance.Get("goalsScreenMultiplierX2");
				break;
			case InGamePowerUpType.DestroyBombAndShield:
				destroyBombAndShield.SetActive(true);	
				PowerUpLevel(PowerUp.DestoryBombsAndShields);
				label = Localization.instance.Get("goalsScreenHammer");
				break;
			case InGamePowerUpType.EnemiesDieOnOneHit:
				enemiesDieOnOneHit.SetActive(true);	
				PowerUpLevel(PowerUp.EnemiesDieOnOneHit);
				label = Localization.instance.Get("goalsScreenOneHit");
				break;
			case InGamePowerUpType.CoinAreas:
				coinAreas.SetActive(true);	
				PowerUpLevel(PowerUp.CoinArea);
				label = Localization.instance.Get("goalsScreenCoinArea");
				break;
			case InGamePowerUpType.PlayerProjectileBomb:
				playerProjectileBomb.SetActive(true);	
				PowerUpLevel(PowerUp.PlayerProjectileBomb);
				label = Localization.instance.Get("goalsScreenBombProjectile");
				break;
			default:
				hasBanner = false;
				break;				
		}
		powerUpActiveLabel.text = label;
		return hasBanner;
	}

	void PowerUpLevel(PowerUp powerUp)
	{
		// Grades map to levels one higher, e.g. Grade3 shows level 4; a grade outside Grade0 to
		// Grade6 keeps the default 0.
		int level = 0;
		PowerUpUpgrade upgrade = powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
		switch(upgrade)
		{
			case PowerUpUpgrade.Grade0:
				level = 1;
				break;
			case PowerUpUpgrade.Grade1:
				level = 2;
				break;
			case PowerUpUpgrade.Grade2:
				level = 3;
				break;
			case PowerUpUpgrade.Grade3:
				level = 4;
				break;
			case PowerUpUpgrade.Grade4:
				level = 5;
				break;
			case PowerUpUpgrade.Grade5:
				level = 6;
				break;
			case PowerUpUpgrade.Grade6:
				level = 7;
				break;
		}
		powerUpLevelLabel.text = Localization.instance.Get("level") + " " + level;
	}

	void DisplayPopUp()
	{
		// The holder, display time in seconds and sound go to whatever handles DISPLAY_POP_UP.
		PopUpData popUpData;
		popUpData = new PopUpData();
		popUpData.popUp = powerUpActiveHolder;
		popUpData.length = 1.5f;
		popUpData.audioType = AudioType.BannerAppear;
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData); 
	}
}
