/*
 * Shows the language screen on SETTINGS_LANGUAGE, logging analytics and making it current through
 * the ScreenModel, and hides it again when the SETTINGS event arrives.
 */
using IoC;

public class LanguageScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("SETTINGS_LANGUAGE", new Callback(DisplayLanguage));
        Messenger.AddListener("SETTINGS", new Callback(HideLanguage));
    }

    void DisplayLanguage()
    {
        analytics.LogEvent("SETTINGS_LANGUAGE");
        model.SetCurrentScreenActive(model.languageScreen);
    }

    void HideLanguage()
    {
        model.languageScreen.SetActive(false);
    }
}
