/*
 * Shows the mystery box screen on MYSTERY_BOX, logging analytics and pausing menu music first, and
 * hides it on CLOSE_MYSTERY_BOX_SCREEN.
 */
using IoC;

public class MysteryBoxScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("MYSTERY_BOX", new Callback(DisplayMysteryBox));
        Messenger.AddListener("CLOSE_MYSTERY_BOX_SCREEN", new Callback(HideMysteryBox));
    }

    void DisplayMysteryBox()
    {
        analytics.LogEvent("MYSTERY_BOX");
        Messenger.Broadcast("PAUSE_MENU_MUSIC");
        model.SetCurrentScreenActive(model.mysteryBoxScreen);
    }

    void HideMysteryBox()
    {
        // Closing also broadcasts END_GAME. UpgradesScreenPresentation listens to the same close
        // event to resume menu music and show the upgrades screen.
        model.mysteryBoxScreen.SetActive(false);
        Messenger.Broadcast("END_GAME");
    }
}
