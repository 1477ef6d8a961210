using IoC;

/// <summary>
/// Shows the rate app prompt on RATE_APP_SHOW through the inherited DisplayScreen. Its three
/// buttons decide whether rating happens now and whether the prompt is suppressed with
/// NEVR_RATE_APP.
/// </summary>
public class RateAppScreenPresentation : AbstractPresentation, IInitialize
{
    public string descriptionString { get; private set; }
    
    public void OnInject()
    {
        DisplayOrHide();
        DescriptionString();
    }
    
    void DisplayOrHide()
    {
        Messenger.AddListener("RATE_APP_SHOW", new Callback(DisplayScreen));
    }
    
    protected override void SetScreen()
    {
        analyticsScreen = "RATE_APP_SCREEN";
        screen = screenModel.rateAppScreen;
    }
    
    /// <summary>
    /// The description is resolved once, at inject time. Three localized messages are fetched, and
    /// BuildVersion.GetPlatformString picks one of them.
    /// </summary>
    void DescriptionString()
    {
        string rateAppMessage = Localization.instance.Get("shareServiceRateAppMessage");
        string googleRateAppMessage = Localization.instance.Get("shareServiceRateGoogleMessage");
        string amazonRateAppMessage = Localization.instance.Get("shareServiceRateAmazonMessage");
        
        descriptionString = BuildVersion.GetPlatformString(rateAppMessage, googleRateAppMessage, amazonRateAppMessage);
    }

    /// <summary>
    /// Rating also sends NEVR_RATE_APP, the same event as NeverButton, so rating and declining both
    /// end with that broadcast.
    /// </summary>
    public void RateAppButton()
    {
        Messenger.Broadcast("RATE_APP_IMMEDIATELY");
        Messenger.Broadcast("NEVR_RATE_APP");
        HideScreen();
    }
    
    public void LaterButton()
    {
        HideScreen();
    }
    
    public void NeverButton()
    {
        Messenger.Broadcast("NEVR_RATE_APP");
        HideScreen();
    }
}
