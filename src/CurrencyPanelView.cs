/*
 * Drives one purchasable currency entry. It shows the item's price from the payment model and the
 * internal amount it grants, and its buy button broadcasts EXTERNAL_BUY_CURRENCY with the item id.
 * Start injects the models before anything reads them. It then fills the labels and subscribes to
 * the store and double-coins messages, calling each handler once right away so the panel reflects
 * state that arrived before it existed. Taps come through the shared NGUI generic event handler,
 * attached in OnEnable and detached in OnDisable.
 */
using System.Collections;
using UnityEngine;

public class CurrencyPanelView : MonoBehaviour
{
	public GameObject currencyCost;

	public GameObject loadingIcon;

	public GameObject currencyAmount;

	public GameObject currencyButton;

	public ExternalStoreItemID id;

	private UILabel coinsCostLabel;

	private UILabel coinsAmountLabel;

	/// <summary>
	/// Cleared by CheckIfDisplayPanel once the double-coins item is owned; nothing in this class
	/// sets it back, so from then on taps are never forwarded.
	/// </summary>
	private bool allowButton = true;

	/// <summary>
	/// Debounce flag: false from a tap until the end of that frame, so a second tap in the same
	/// frame broadcasts no second purchase.
	/// </summary>
	private bool canPress = true;

	[IoC.Inject]
	public PaymentModel paymentModel { private get; set; }

	[IoC.Inject]
	public CoinsModel coinsModel { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		SetUpLabels();
		Listeners();
		// A failed store connection replaces the loading state with the not-applicable text.
		if (paymentModel.connectionFail)
		{
			NotAvailable();
		}
		if (id == ExternalStoreItemID.Restore)
		{
			base.gameObject.SetActive(false);
		}
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	private void SetUpLabels()
	{
		coinsCostLabel = currencyCost.GetComponent<UILabel>();
		if ((bool)currencyAmount)
		{
			coinsAmountLabel = currencyAmount.GetComponent<UILabel>();
			coinsAmountLabel.text = paymentModel.GetInternalCurrencyValue(id).ToString();
		}
	}

	private void Listeners()
	{
		Messenger.AddListener("EXTERNAL_STORE_ITEMS_ADDED", ExternalStoreItems);
		ExternalStoreItems();
		Messenger.AddListener("EXTERNAL_STORE_ITEMS_FAIL", NotAvailable);
		Messenger.AddListener("DOUBLE_COINS_UPDATE", CheckIfDisplayPanel);
		CheckIfDisplayPanel();
	}

	private void CheckIfDisplayPanel()
	{
		// Only the item whose id has enum value 0 is affected, and only when the coins model
		// reports double coins. It then shows "completed" in a muted colour with no effect and
		// hides the button.
		if (id != 0 || !coinsModel.doubleCoins)
		{
			return;
		}
		allowButton = false;
		HideLoadingIcon();
		coinsCostLabel.text = Localization.instance.Get("completed");
		allowButton = false;
		coinsCostLabel.color = TextColortUtil.ConvertColor(155, 124, 102);
		coinsCostLabel.effectStyle = UILabel.Effect.None;
		currencyButton.SetActive(false);
	}

	private void OnClickDelegate(GameObject obj)
	{
		if (!(UICamera.currentTouch.current == null) && base.enabled)
		{
			GameObject current = UICamera.currentTouch.current;
			if (current == currencyButton && allowButton && canPress)
			{
				CurrencyButton();
			}
		}
	}

	private void CurrencyButton()
	{
		canPress = false;
		Messenger.Broadcast("EXTERNAL_BUY_CURRENCY", id);
		StartCoroutine(AllowPress());
	}

	private IEnumerator AllowPress()
	{
		// Pressing comes back after the frame ends, so any further tap in the same frame is
		// ignored.
		yield return new WaitForEndOfFrame();
		canPress = true;
	}

	private void ExternalStoreItems()
	{
		ExternalStoreItem externalStoreItem = paymentModel.GetExternalStoreItem(id);
		// Null means the store has no entry for this id yet; the loading icon stays until a later
		// EXTERNAL_STORE_ITEMS_ADDED calls this again.
		if (externalStoreItem != null)
		{
			// Keeps the "completed" text that CheckIfDisplayPanel wrote instead of overwriting it
			// with a price.
			if (id == 0 && coinsModel.doubleCoins)
			{
				return;
			}
			HideLoadingIcon();
			coinsCostLabel.text = externalStoreItem.formattedPrice;
		}
	}

	private void NotAvailable()
	{
		HideLoadingIcon();
		coinsCostLabel.text = Localization.instance.Get("getCoinsNotApplicable");
	}

	private void HideLoadingIcon()
	{
		if ((bool)loadingIcon)
		{
			loadingIcon.SetActive(false);
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
