/*
 * Shows the soft-currency price of one single-use power-up and, optionally, how many the player
 * holds, and broadcasts a MAKE_PAYMENT request when its button is pressed. The price label is
 * filled once in Start; only the amount label is refreshed, on each POWER_UP_SINGLE_USE_UPDATED.
 */
using UnityEngine;
using System.Collections;
using IoC;

public class PurchasePanelView : MonoBehaviour {

	public GameObject 						currencyCost;
	public GameObject 						currencyButton;
	/// <summary>
	/// Optional; when unassigned, no amount label is read or updated.
	/// </summary>
	public GameObject 						singleUseAmount;

	public PowerUpSingleUse					powerUpSingleUse; 

	UILabel 								coinsCostLabel;
	UILabel 								singleUseAmountLabel;
	bool 									canPress = true;

	[Inject]
	public PowerUpSingleUseModel			powerUpSingleUseModel				{ private get; set; }

	public void Start() {
		MonoInjection.Inject(this);
		SetUpLabels();
		Listeners();
	}
	
	public void OnEnable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	void SetUpLabels() {
		coinsCostLabel = currencyCost.GetComponent<UILabel>();
		coinsCostLabel.text = powerUpSingleUseModel.GetSingleUseCost(powerUpSingleUse).ToString();
		if(singleUseAmount != null) {
			singleUseAmountLabel = singleUseAmount.GetComponent<UILabel>();
			DisplaySingleUseAmount();
		}
	}

	void Listeners() {
		Messenger.AddListener("POWER_UP_SINGLE_USE_UPDATED", DisplaySingleUseAmount);
	}

	void DisplaySingleUseAmount() {
		// The listener is registered even without an amount label, so this check keeps the message
		// harmless.
		if(singleUseAmount != null) {
			singleUseAmountLabel.text = powerUpSingleUseModel.GetSingleUseAmount(powerUpSingleUse).ToString();
		}
	}

	void OnClickDelegate(GameObject obj) {
		if(UICamera.currentTouch.current != null && this.enabled) {
			GameObject button = UICamera.currentTouch.current;
			// Ignores other buttons and any press while canPress is false, which lasts until the
			// end of the frame.
			if(button == currencyButton && canPress) {
				CurrencyButton();
			}
		}
	}

	void CurrencyButton() {
		canPress = false;
		PurchaseSingleUse();
		Coroutiner.StartCoroutine(AllowPress());
	}

	IEnumerator AllowPress() {
		yield return new WaitForEndOfFrame();
		canPress = true;
	}

	void PurchaseSingleUse() {
		InternalPaymentDetails internalPaymentDetails = new InternalPaymentDetails();
		internalPaymentDetails.paymentType = InternalPaymentType.SoftCurrency;
		// The price is read again at payment time, not taken from the label.
		internalPaymentDetails.paymentAmount = powerUpSingleUseModel.GetSingleUseCost(powerUpSingleUse);
		internalPaymentDetails.callbackMessage = "POWER_UP_SINGLE_USE_PURCHASED";
		internalPaymentDetails.showSuccessfulAlert = true;
		// Carries which power-up the payment is for.
		internalPaymentDetails.data = powerUpSingleUse;
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", internalPaymentDetails);
	}

	public void OnDisable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}

}
