/*
 * Shows the mystery box prizes screen on MYSTERY_BOX_PRIZES, logging analytics and making it
 * current through the ScreenModel. It hides the screen when the upgrades or get coins events
 * arrive.
 */
using IoC;

public class MysteryBoxPrizesScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("MYSTERY_BOX_PRIZES", new Callback(DisplayMysteryBox));

        Messenger.AddListener("UPGRADES_SCREEN", new Callback(HideMysteryBox));
        Messenger.AddListener("GET_COINS_SCREEN", new Callback(HideMysteryBox));
    }

    void DisplayMysteryBox()
    {
        analytics.LogEvent("MYSTERY_BOX_PRIZES");
        model.SetCurrentScreenActive(model.mysteryBoxPrizesScreen);
    }

    void HideMysteryBox()
    {
        model.mysteryBoxPrizesScreen.SetActive(false);
    }
}
