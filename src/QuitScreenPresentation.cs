using IoC;

/// <summary>
/// Shows the quit screen on QUIT_SCREEN and hides it on SCREENS_SET or GAMESCREEN_PAUSE.
/// PauseScreenPresentation hides the pause screen on QUIT_SCREEN, so the two replace each other.
/// </summary>
public class QuitScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    
    public void OnInject()
    {
        Messenger.AddListener("SCREENS_SET", new Callback(ScreensSet));
        Messenger.AddListener("QUIT_SCREEN", new Callback(DisplayQuitScreen));
        Messenger.AddListener("GAMESCREEN_PAUSE", new Callback(HideQuitScreen));
    }
    
    void ScreensSet()
    {
        model.quitScreen.SetActive(false);
    }
    
    void DisplayQuitScreen()
    {
        model.SetCurrentScreenActive(model.quitScreen);
    }
    
    void HideQuitScreen()
    {
        model.quitScreen.SetActive(false);
    }
}
