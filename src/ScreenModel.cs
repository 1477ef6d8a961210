/*
 * Holds references to every UI screen object and tracks which one is current and which came before
 * it. SetCurrentScreenActive records the switch and always broadcasts SET_CURRENT_SCREEN with the
 * requested screen.
 */
using UnityEngine;

public class ScreenModel{

    /// <summary>
    /// Both are null until the first screen other than the purchase screen is set.
    /// </summary>
    public GameObject currentScreen{get; private set;}
    public GameObject previousScreen{get; private set;}

    public GameObject dailyRewardScreen;
    public GameObject titleScreen;
    public GameObject menuScreen;
    public GameObject characterSelectScreen;
    public GameObject cutlassSelectScreen;
    public GameObject getCoinsScreen;
    public GameObject getFreeCoinsScreen;
    public GameObject upgradesScreen;
    public GameObject goalsScreen;
    public GameObject gameScreen;
    public GameObject pauseScreen;
    public GameObject settingsScreen;
    public GameObject languageScreen;
    public GameObject contineScreen;
    public GameObject gameOverScreen;
    public GameObject popUpPanel;
    public GameObject splatScreen;
    public GameObject quitScreen;
    public GameObject mysteryBoxScreen;
    public GameObject mysteryBoxPrizesScreen;
    public GameObject purchaseScreen;
    public GameObject leaderBoardScreen;
    public GameObject aboutUsScreen;
    public GameObject encyclopediaScreen;
    public GameObject levelUpScreen;
    public GameObject playWithYourFriendsScreen;
    public GameObject doubleCoinsScreen;
    public GameObject rateAppScreen;

    public int getCoinsScreenXpos = -300;

    public void SetCurrentScreenActive(GameObject screen){
        // The purchase screen is broadcast but not recorded, so current and previous keep pointing
        // at the screen beneath it. For example, menu followed by purchase leaves current as menu.
        if(screen != purchaseScreen){
            previousScreen = currentScreen;
            currentScreen = screen;
        }
        Messenger.Broadcast<GameObject>("SET_CURRENT_SCREEN", screen);
    }
}
