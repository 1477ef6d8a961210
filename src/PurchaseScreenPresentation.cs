using IoC;

/// <summary>
/// Shows the purchase screen on DISPLAY_PURCHASE_SCREEN, and hides it on HIDE_PURCHASE_SCREEN or
/// SCREENS_SET.
/// </summary>
public class PurchaseScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("DISPLAY_PURCHASE_SCREEN", new Callback(DisplayScreen));
        Messenger.AddListener("HIDE_PURCHASE_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("SCREENS_SET", new Callback(HideScreen));
    }

    void DisplayScreen()
    {
        model.SetCurrentScreenActive(model.purchaseScreen);
    }

    void HideScreen()
    {
        // Hiding is skipped when the ScreenModel holds no purchase screen object.
        if (model.purchaseScreen != null)
        {
            model.purchaseScreen.SetActive(false);
        }
    }
}
