/*
 * Shows the get coins screen on GET_COINS_SCREEN, logging the analytics event and making it
 * current. It hides the screen on the listed navigation events.
 */
using IoC;

public class GetCoinsScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }
    
    public void OnInject()
    {
        Messenger.AddListener("GET_COINS_SCREEN", new Callback(DisplayCurrencyScreen));
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", new Callback(HideCurrencyScreen));
        // Moving to the free coins screen also hides this one, in addition to the encyclopedia and
        // menu events.
        Messenger.AddListener("GET_FREE_COINS_SCREEN", new Callback(HideCurrencyScreen));
        Messenger.AddListener("MENU_SCREEN", new Callback(HideCurrencyScreen));
    }
    
    void DisplayCurrencyScreen()
    {
        analytics.LogEvent("GET_COINS_SCREEN");
        model.SetCurrentScreenActive(model.getCoinsScreen);
    }
    
    void HideCurrencyScreen()
    {
        model.getCoinsScreen.SetActive(false);
    }
}
