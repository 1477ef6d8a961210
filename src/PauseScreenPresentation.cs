using IoC;

/// <summary>
/// Shows the pause screen on GAMESCREEN_PAUSE and hides it when the settings, quit, encyclopedia or
/// resume events arrive. Unlike most screens here, it logs no analytics.
/// </summary>
public class PauseScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    
    public void OnInject()
    {
        Messenger.AddListener("SCREENS_SET", new Callback(ScreensSet));
        Messenger.AddListener("GAMESCREEN_PAUSE", new Callback(DisplayPauseGame));
        Messenger.AddListener("SETTINGS", new Callback(HidePauseScreen));
        Messenger.AddListener("QUIT_SCREEN", new Callback(HidePauseScreen));
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", new Callback(HidePauseScreen));
        Messenger.AddListener("PAUSESCREEN_RESUME", new Callback(HidePauseScreen));
    }
    
    /// <summary>
    /// On SCREENS_SET the pause screen starts out hidden until a pause event shows it.
    /// </summary>
    void ScreensSet()
    {
        model.pauseScreen.SetActive(false);
    }
    
    void DisplayPauseGame()
    {
        model.SetCurrentScreenActive(model.pauseScreen);
    }
    
    void HidePauseScreen()
    {
        model.pauseScreen.SetActive(false);
    }
}
