using IoC;
using System.Collections;
using UnityEngine;

/// <summary>
/// Shows the upgrades screen on UPGRADES_SCREEN, logging analytics and making it current through
/// the ScreenModel. It hides the screen for the coins, mystery box, menu, prizes and encyclopedia
/// events. Closing the mystery box brings the upgrades screen back with menu music. After
/// SCREENS_SET it opens at the end of the frame if the scene window is PowerUps.
/// </summary>
public class UpgradesScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }
    
    public void OnInject()
    {
        Messenger.AddListener("UPGRADES_SCREEN", new Callback(DisplayUpgradesScreen));
        Messenger.AddListener("CLOSE_MYSTERY_BOX_SCREEN", new Callback(CloseMysteryBoxScreen));

        Messenger.AddListener("GET_COINS_SCREEN", new Callback(HideUpgradesScreen));
        Messenger.AddListener("MYSTERY_BOX", new Callback(HideUpgradesScreen));
        Messenger.AddListener("MENU_SCREEN", new Callback(HideUpgradesScreen));
        Messenger.AddListener("MYSTERY_BOX_PRIZES", new Callback(HideUpgradesScreen));
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", new Callback(HideUpgradesScreen));

        Messenger.AddListener("SCREENS_SET", new Callback(CheckToOpen));
    }
    
    /// <summary>
    /// Menu music is resumed here because MysteryBoxScreenPresentation pauses it when the box
    /// opens.
    /// </summary>
    void CloseMysteryBoxScreen()
    {
        Messenger.Broadcast("PLAY_MENU_MUSIC");
        DisplayUpgradesScreen();
    }
    
    void DisplayUpgradesScreen()
    {
        analytics.LogEvent("UPGRADES_SCREEN");
        model.SetCurrentScreenActive(model.upgradesScreen);
    }
    
    void HideUpgradesScreen()
    {
        model.upgradesScreen.SetActive(false);
    }
    
    void CheckToOpen()
    {
        Coroutiner.StartCoroutine(CheckOpen());
    }
    
    /// <summary>
    /// Waits for the end of the frame after SCREENS_SET, then opens upgrades for the PowerUps
    /// window. This is the same check on which MenuScreenPresentation hides the menu.
    /// </summary>
    IEnumerator CheckOpen()
    {
        yield return new WaitForEndOfFrame();
        
        if (SceneModel.sceneWindow == SceneWindow.PowerUps)
        {
            DisplayUpgradesScreen();
        }
    }
}
