using IoC;

/// <summary>
/// Shows the settings screen on SETTINGS, logging analytics and making it current through the
/// ScreenModel, and hides it when the title, language or game pause events arrive.
/// </summary>
public class SettingsScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("SETTINGS", new Callback(DisplaySettings));
        Messenger.AddListener("TITLE_SCREEN", new Callback(HideSettings));
        Messenger.AddListener("SETTINGS_LANGUAGE", new Callback(HideSettings));
        Messenger.AddListener("GAMESCREEN_PAUSE", new Callback(HideSettings));
    }

    void DisplaySettings()
    {
        analytics.LogEvent("SETTINGS_SCREEN");
        model.SetCurrentScreenActive(model.settingsScreen);
    }

    void HideSettings()
    {
        model.settingsScreen.SetActive(false);
    }
}
