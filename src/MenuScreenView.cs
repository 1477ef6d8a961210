/*
 * Main menu view that routes button clicks to an injected presentation and shows the mission set
 * and high score text the presentation supplies. Start injects, fills the labels, gives the
 * presentation the player character object, registers for mission-set changes and pops the start
 * button. Click handling is attached only while the view is enabled. Each later enable asks the
 * presentation to set up the pirate again.
 */
using IoC;
using UnityEngine;

public class MenuScreenView : MonoBehaviour
{
    public GameObject
        titleScreenButton,
        startGameButton,
        missionGoalsScreenButton,
        freeCoinsButton,
        upgradesButton,
        cutlassScreenButton,
        characterSelectButton,
        coinsStoreButton,
        playerCharacter,
        missionsSet,
        highScore;

    private UILabel missionsSetLabel, highScoreLabel;

    [Inject] public MenuScreenPresentation presentation { private get; set; }

    public void Start()
    {
        this.Inject();
        SetUpLabels();
        // The presentation works on the character object through this reference.
        presentation.playerCharacter = playerCharacter;
        presentation.RegisterPropertyUpdate(presentation.missionSetPropertyChanged, MissionSetPropertyChanged);
        PopingButtonUtil.Pop(startGameButton);
    }

    public void OnEnable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        // On the first enable, injection has not run yet because Start comes after OnEnable, so
        // the pirate setup is skipped that time.
        if (presentation != null)
        {
            presentation.PirateSetUp();
        }
    }

    private void SetUpLabels()
    {
        missionsSetLabel = missionsSet.GetComponent<UILabel>();
        // The label's initial text is taken once here. Later changes arrive through
        // MissionSetPropertyChanged.
        missionsSetLabel.text = presentation.GetMissionSet();
        highScoreLabel = highScore.GetComponent<UILabel>();
        highScoreLabel.text = presentation.GetHighScore();
    }

    private void MissionSetPropertyChanged()
    {
        missionsSetLabel.text = presentation.GetMissionSet();
    }

    private void OnClickDelegate(GameObject obj)
    {
        // Reacts only while the component is enabled and the touch is over some object.
        if (UICamera.currentTouch.current != null && this.enabled)
        {
            GameObject selected = UICamera.currentTouch.current;
            // These are separate ifs, not else-ifs. If two button fields referenced the same
            // object, both actions would run.
            if (selected == titleScreenButton)
            { 
              presentation.TitleScreen();
            }
            if (selected == startGameButton)
            { 
              presentation.StartGame();
            }
            if (selected == missionGoalsScreenButton)
            { 
              presentation.GoalScreen();
            }
            if (selected == freeCoinsButton)
            {
               presentation.FreeCoinsScreen();
            }
            if (selected == upgradesButton)
            {
               presentation.UpgradesScreen();
            }
            if (selected == characterSelectButton)
            { 
              presentation.CharacterSelectScreen();
            }
            if (selected == cutlassScreenButton)
            { 
              presentation.CutlassSelectScreen();
            }
            if (selected == coinsStoreButton)
            {
                presentation.CoinsScreen();
            }
        }
    }

    public void OnDisable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
    }
}
