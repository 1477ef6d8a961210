/*
 * Shows one power-up's upgrade level as a row of filled pips, plus either the coin cost of the
 * next upgrade or a completed state at the maximum. It broadcasts a MAKE_PAYMENT request when its
 * button is pressed. Start builds the pips and cost, then Listeners runs the full refresh at once
 * and again on each POWER_UP_UPGRADE_UPDATED for this power-up. The refresh rebuilds the pips,
 * switches the label layout with MaxLevel, then writes the cost.
 */
using IoC;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UpgradePanelView : MonoBehaviour {

	public GameObject 				currencyCost;
	public GameObject 				currencyButton;
	public GameObject 				coinSprite;
	public GameObject 				upgradeLevelHolder;
	public GameObject 				upgradeLevelFull;
	public PowerUp 					powerUp;

	UILabel 						coinsCostLabel;
	UILabel 						coinsAmountLabel;
	/// <summary>
	/// Pip instances of the current row; they are destroyed and replaced on every rebuild.
	/// </summary>
	List<GameObject> 				upgradeObjects;
	
	bool 							allowButton = true;
	bool 							canPress = true;

	[Inject]
	public PowerUpUpgradeModel		powerUpUpgradeModel				{ private get; set; }

	public void Start() {
		MonoInjection.Inject(this);
		// Must exist before SetUpLevel, which clears it.
		upgradeObjects = new List<GameObject>();
		SetUpLabels();
		SetUpLevel();
		Listeners();
	}

	public void OnEnable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	void SetUpLabels() {
		coinsCostLabel = currencyCost.GetComponent<UILabel>();
		SetCostOfNextUpgrade();
	}

	void Listeners() {
		Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE_UPDATED", PowerUpUpgraded);
		PowerUpUpgraded(powerUp);
	}

	void PowerUpUpgraded(PowerUp upgradedPowerUp) {
		// Updates for other power-ups are ignored.
		if(upgradedPowerUp == powerUp) {
			SetUpLevel();
			MaxLevel();
			SetCostOfNextUpgrade();
		}
	}

	void SetUpLevel() {
		// Pip n sits at x = -4.5 + 26.5 * n, e.g. 22 for the second and 48.5 for the third.
		float x = -4.5f;
		float width = 26.5f;

		foreach(GameObject upgradeObject in upgradeObjects) {
			Destroy(upgradeObject);
		}
		upgradeObjects.Clear();

		// Six slots; CreateLevelObject returns null beyond the current level, e.g. level 3 fills
		// slots 0 to 2 and leaves 3 to 5 empty.
		for(int i = 0; i < 6; i++) {
			GameObject upgrade = CreateLevelObject(i);
			if(upgrade != null) {
				upgradeObjects.Add(upgrade);
				upgrade.SetActive(true);
				// Parented before localPosition is set, so the position is relative to the holder.
				upgrade.transform.parent = upgradeLevelHolder.transform;
				float xPos = x + width * i;
				upgrade.transform.localPosition = new Vector3(xPos, 0);
				UISprite sprite = upgrade.GetComponent<UISprite>();
				sprite.MakePixelPerfect();
			}
		}
	}

	GameObject CreateLevelObject(int position) {
		GameObject upgrade = null;
		int powerUpLevel = (int)powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
		// The level is cast to int and compared with the slot index.
		if(position < powerUpLevel) {
			upgrade = (GameObject)Instantiate(upgradeLevelFull);
		}
		return upgrade;
	}

	void MaxLevel() {
		if(powerUpUpgradeModel.IsMaxUpgrade(powerUp)) {
			coinsCostLabel.text = Localization.instance.Get("completed");
			coinsCostLabel.color = TextColortUtil.ConvertColor(155, 124, 102);
			coinsCostLabel.effectStyle = UILabel.Effect.None;
			// Blocks payments at the maximum level.
			allowButton = false;
			coinsCostLabel.pivot = UIWidget.Pivot.Center;
			Vector3 labelPosition = coinsCostLabel.transform.localPosition;
			coinsCostLabel.transform.localPosition = new Vector3(0, labelPosition.y, labelPosition.z);
			coinSprite.SetActive(false);
			currencyButton.SetActive(false);
		} else {
			coinsCostLabel.pivot = UIWidget.Pivot.Left;
			Vector3 labelPosition = coinsCostLabel.transform.localPosition;
			// Left pivot at x -27 with the coin sprite shown; the maximum branch centres the label
			// at x 0 instead.
			coinsCostLabel.transform.localPosition = new Vector3(-27, labelPosition.y, labelPosition.z);
			coinsCostLabel.color = TextColortUtil.ConvertColor(255, 220, 49);
			coinsCostLabel.effectStyle = UILabel.Effect.Outline;
			coinsCostLabel.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
			coinSprite.SetActive(true);
			currencyButton.SetActive(true);
		}
	}

	void SetCostOfNextUpgrade() {
		// Skipped at the maximum, so the completed text set by MaxLevel is kept.
		if(!powerUpUpgradeModel.IsMaxUpgrade(powerUp)) {
			coinsCostLabel.text = powerUpUpgradeModel.GetCostOfNextUpgrade(powerUp).ToString();
		}
	}

	void OnClickDelegate(GameObject obj) {
		if(UICamera.currentTouch.current != null && this.enabled) {
			GameObject button = UICamera.currentTouch.current;
			if(button == currencyButton) {
				if(allowButton && canPress) {
					CurrencyButton();
				}
			}
		}
	}

	void CurrencyButton() {
		// canPress returns at the end of the frame, so only one payment is sent per frame.
		canPress = false;
		Upgrade();
		StartCoroutine(AllowPress());
	}

	IEnumerator AllowPress() {
		yield return new WaitForEndOfFrame();
		canPress = true;
	}

	void Upgrade() {
		InternalPaymentDetails internalPaymentDetails = new InternalPaymentDetails();
		internalPaymentDetails.paymentAmount = powerUpUpgradeModel.GetCostOfNextUpgrade(powerUp);
		internalPaymentDetails.paymentType = InternalPaymentType.SoftCurrency;
		internalPaymentDetails.callbackMessage = "POWER_UP_UPGRADE_PURCHASED";
		internalPaymentDetails.showSuccessfulAlert = true;
		internalPaymentDetails.data = powerUp;
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", internalPaymentDetails);
	}

	public void OnDisable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}

}
