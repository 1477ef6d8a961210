using IoC;
using UnityEngine;

/// <summary>
/// Shows the title screen on TITLE_SCREEN, logging analytics and making it current. The settings,
/// leaderboard, about and daily reward events hide it.
/// </summary>
public class TitleScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("TITLE_SCREEN", new Callback(DisplayTitleScreen));
        Messenger.AddListener("SETTINGS", new Callback(HideTitleScreen));
        Messenger.AddListener("LEADER_BOARD_SCREEN", new Callback(HideTitleScreen));
        Messenger.AddListener("ABOUT_US_SCREEN", new Callback(HideTitleScreen));
        Messenger.AddListener("DAILY_REWARD", new Callback(HideTitleScreen));

        // BACK_BUTTON quits the application here, while MenuScreenPresentation also listens to
        // BACK_BUTTON and requests the title scene.
        Messenger.AddListener("BACK_BUTTON", new Callback(CloseApplication));
    }

    void DisplayTitleScreen()
    {
        analytics.LogEvent("TITLE_SCREEN");
        model.SetCurrentScreenActive(model.titleScreen);
    }

    void HideTitleScreen()
    {
        model.titleScreen.SetActive(false);
    }
    
    void CloseApplication()
    {
        Application.Quit();
    }
}
