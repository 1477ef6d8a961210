/*
 * Runs the main menu screen: it is shown on MENU_SCREEN and hidden by the sub-screen events, and
 * its button methods broadcast those events. It places the in-game player model under a menu
 * holder object. After that, end-of-frame coroutines send the cutlass broadcast and move the whole
 * player hierarchy onto the menu 3D layer. It also builds the high score and mission set labels
 * from localized strings and model values. After SCREENS_SET it hides itself when the scene window
 * is PowerUps.
 */
using IoC;
using System.Collections;
using UnityEngine;

public class MenuScreenPresentation : AbstractPresentation, IInitialize
{
    [Inject] public MissionModel missionModel { private get; set; }
    [Inject] public PlayerModel playerModel { private get; set; }
    [Inject] public ScoreModel scoreModel { private get; set; }

    /// <summary>
    /// This name is passed to the inherited UpdateProperty each time MISSION_COMPLETE arrives.
    /// </summary>
    public readonly string missionSetPropertyChanged = "missionSetPropertyChanged";
    
    private GameObject _playerCharacter;

    /// <summary>
    /// The property is write-only. Assigning the holder object immediately runs DisplayPlayer,
    /// which also runs again on PLAYER_CREATED.
    /// </summary>
    public GameObject playerCharacter
    {
        set
        {
            _playerCharacter = value;
            DisplayPlayer();
        }
    }
    
    public void OnInject()
    {
        DisplayOrHide();
        PresentationEvents();
    }
    
    protected override void SetScreen()
    {
        analyticsScreen = "MENU_SCREEN";
        screen = screenModel.menuScreen;
    }
    
    void DisplayOrHide()
    {
        Messenger.AddListener("MENU_SCREEN", new Callback(DisplayScreen));
        Messenger.AddListener("GET_COINS_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("GET_FREE_COINS_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("UPGRADES_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("GOALS_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("CHARACTER_SELECT_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("CUTLASS_SELECT_SCREEN", new Callback(HideScreen));
    }
    
    void PresentationEvents()
    {
        Messenger.AddListener("MISSION_COMPLETE", new Callback(MissionComplete));
        Messenger.AddListener("PLAYER_CREATED", new Callback(DisplayPlayer));
        
        Messenger.AddListener("SCREENS_SET", new Callback(CheckToClose));
        
        Messenger.AddListener("BACK_BUTTON", new Callback(TitleScreen));
    }
    
    void CheckToClose()
    {
        Coroutiner.StartCoroutine(CheckClose());
    }
    
    /// <summary>
    /// Waits for the end of the frame after SCREENS_SET, then hides the menu if the scene window is
    /// PowerUps. UpgradesScreenPresentation opens the upgrades screen on the same check.
    /// </summary>
    IEnumerator CheckClose()
    {
        yield return new WaitForEndOfFrame();
        
        if (SceneModel.sceneWindow == SceneWindow.PowerUps)
        {
            HideScreen();
        }
    }
    
    void MissionComplete()
    {
        UpdateProperty(missionSetPropertyChanged);
    }

    void DisplayPlayer()
    {
        // Nothing happens until a holder object has been assigned through playerCharacter.
        if (_playerCharacter != null)
        {
            // Reparents the in-game player under the holder and resets its local position, scale
            // and rotation, so it sits at the holder's origin with unit scale.
            playerModel.playerInGame.transform.parent = _playerCharacter.transform;
            playerModel.playerInGame.transform.localPosition = Vector3.zero;
            playerModel.playerInGame.transform.localScale = Vector3.one;
            playerModel.playerInGame.transform.localEulerAngles = Vector3.zero;
            playerModel.playerInGame.SetActive(true);
            
            Messenger.Broadcast("PLAYER_ANIMATION", PlayerAnimation.MenuIdle);

            // CutlassHand waits for the end of the frame before broadcasting, then starts
            // SetPlayerLayer, which waits again. As a result, the layer pass comes after
            // CUTLASS_HAND and covers the player hierarchy as it stands at that point.
            Coroutiner.StartCoroutine(CutlassHand());
        }
    }
    
    /// <summary>
    /// Works depth first: it sets obj's layer, then recurses into each child transform, skipping a
    /// null object or child.
    /// </summary>
    void SetLayerRecursively(GameObject obj, int newLayer)
    {
        if (obj == null)
        {
            return;
        }
        
        obj.layer = newLayer;
        
        foreach (Transform child in obj.transform) 
        {
            if (child == null)
            {
                continue;
            }
            
            SetLayerRecursively(child.gameObject, newLayer);
        }
    }
    
    IEnumerator CutlassHand()
    {
        yield return new WaitForEndOfFrame();
        
        Messenger.Broadcast("CUTLASS_HAND", playerModel.playerInGame);
        
        Coroutiner.StartCoroutine(SetPlayerLayer());
    }
    
    IEnumerator SetPlayerLayer()
    {
        yield return new WaitForEndOfFrame();
        
        SetLayerRecursively(playerModel.playerInGame, LayerModel.MENU_3D_LAYER);
    }
    
    /// <summary>
    /// Sends the same animation and cutlass broadcasts as DisplayPlayer, plus SHOW_PISTOL. It sends
    /// them at once, without reparenting, waiting or changing layers.
    /// </summary>
    public void PirateSetUp()
    {
        Messenger.Broadcast("PLAYER_ANIMATION", PlayerAnimation.MenuIdle);
        Messenger.Broadcast("CUTLASS_HAND", playerModel.playerInGame);
        Messenger.Broadcast("SHOW_PISTOL");
    }
    
    public string GetHighScore()
    {
        // The result is the localized label, a line break, then the best score; a best score of
        // 1200 gives the label with 1200 on the next line.
        return Localization.instance.Get("menuScreenHighScore") + "\n"
            + scoreModel.bestScore.ToString();
    }
    
    public string GetMissionSet()
    {
        string missionSet = Localization.instance.Get("menuScreenMissionSet");
        
        // missionSetPosition is zero-based, so position 0 is shown as set 1 and position 4 as set
        // 5.
        return missionSet+" "+((missionModel.missionSetPosition + 1).ToString());
    }

    /// <summary>
    /// The start sound and the music stop are broadcast before the request to load the game scene.
    /// </summary>
    public void StartGame()
    {
        Messenger.Broadcast("PLAY_AUDIO", AudioType.StartGameSound);
        Messenger.Broadcast("STOP_MENU_MUSIC");
        
        Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
    }
    
    public void TitleScreen()
    {
        Messenger.Broadcast("GO_TO_TITLE_SCENE");
    }
    
    public void GoalScreen()
    {
        Messenger.Broadcast("GOALS_SCREEN");
    }
    
    public void FreeCoinsScreen()
    {
        Messenger.Broadcast("GET_FREE_COINS_SCREEN");
    }
    
    public void UpgradesScreen()
    {
        Messenger.Broadcast("UPGRADES_SCREEN");
    }
    
    public void CharacterSelectScreen()
    {
        Messenger.Broadcast("CHARACTER_SELECT_SCREEN");
    }
    
    public void CutlassSelectScreen()
    {
        Messenger.Broadcast("CUTLASS_SELECT_SCREEN");
    }
    
    public void CoinsScreen()
    {
        Messenger.Broadcast("GET_COINS_SCREEN");
    }
}
