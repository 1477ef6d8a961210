/*
 * Shows the player's premium currency and opens the get-coins screen when the add button is
 * clicked. The label is filled after injection and then redrawn on each PREMIUM_CURRENCY_UPDATE
 * broadcast; the click handler is added on enable and removed on disable.
 */
using UnityEngine;

public class PremiumCurrencyView : MonoBehaviour
{
    public GameObject addCurrencyButton;
    public GameObject premiumCurrency;
    public int uiPanelX = -300;

    private UILabel premiumCurrencyLabel;

    [IoC.Inject]
    public ScreenModel screenModel { private get; set; }

    [IoC.Inject]
    public PremiumCurrencyModel premiumCurrencyModel {private get; set;}

    public void Start()
    {
        MonoInjection.Inject(this);
        SetUpLabels();
        Listeners();
    }

    public void OnEnable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
    }

    private void SetUpLabels()
    {
        premiumCurrencyLabel = premiumCurrency.GetComponent<UILabel>();

        PremiumCurrencyUpdate(premiumCurrencyModel.playerPremiumCurrency);
    }

    private void Listeners()
    {
        Messenger.AddListener<int>("PREMIUM_CURRENCY_UPDATE", PremiumCurrencyUpdate);
    }

    /// <summary>
    /// The broadcast value is ignored; the label always reads the current total from the model.
    /// </summary>
    private void PremiumCurrencyUpdate(int value)
    {
        premiumCurrencyLabel.text = premiumCurrencyModel.playerPremiumCurrency.ToString();
    }

    private void OnClickDelegate(GameObject obj)
    {
        if (UICamera.currentTouch.current != null && enabled)
        {
            GameObject hit = UICamera.currentTouch.current;

            if (hit == addCurrencyButton)
            {
                BuyMore();
            }
        }
    }

    private void BuyMore()
    {
        // The panel x is stored before the broadcast so the opened screen can read it.
        screenModel.getCoinsScreenXpos = uiPanelX;
        Messenger.Broadcast("GET_COINS_SCREEN");
    }

    public void OnDisable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
    }
}
