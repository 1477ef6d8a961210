/*
 * Shows the player's coin total and opens the get-coins screen when the add button is clicked. The
 * label is filled after injection and then redrawn on each COINS_UPDATE broadcast; the click
 * handler is added on enable and removed on disable.
 */
using UnityEngine;

public class SoftCurrencyView : MonoBehaviour
{
    public GameObject addCurrencyButton;
    public GameObject softCurrency;
    public int uiPanelX = -300;

    private UILabel softCurrencyLabel;

    [IoC.Inject]
    public ScreenModel screenModel { private get; set; }

    [IoC.Inject]
    public CoinsModel coinsModel { private get; set; }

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
        softCurrencyLabel = softCurrency.GetComponent<UILabel>();

        SoftCurrencyUpdate(coinsModel.playerCoins);
    }

    private void Listeners()
    {
        Messenger.AddListener<int>("COINS_UPDATE", SoftCurrencyUpdate);
    }

    /// <summary>
    /// The broadcast value is ignored; the label always reads the current total from the coins
    /// model.
    /// </summary>
    private void SoftCurrencyUpdate(int value)
    {
        softCurrencyLabel.text = coinsModel.playerCoins.ToString();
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
