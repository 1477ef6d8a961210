/*
 * Fills the level-up panel from an injected presentation. Start hands the presentation the holder
 * object and registers PropertiesUpdated for the level-up property change. Each update rewrites
 * the level and multiplier from missionSetPosition and shows the icon that matches the reward
 * type.
 */
using IoC;
using UnityEngine;



public class LevelUpScreenView : MonoBehaviour
{
    public GameObject levelUpHolder;
    public GameObject title, multiplierText, coins, coinsText, ruby, rubyText;

    private UILabel titleLabel, multiplierLabel, rubyLabel, coinsLabel;
    
    [Inject] public LevelUpScreenPresentation presentation { private get; set; }
    
    public void Start()
    {
        this.Inject();
        SetUpLabels();
        presentation.viewGameObject = this.levelUpHolder;
        presentation.RegisterPropertyUpdate(presentation.levelUpPropertyChanged, PropertiesUpdated);
    }
    
    private void SetUpLabels()
    {
        titleLabel = title.GetComponent<UILabel>();
        multiplierLabel = multiplierText.GetComponent<UILabel>();
        rubyLabel = rubyText.GetComponent<UILabel>();
        coinsLabel = coinsText.GetComponent<UILabel>();
    }
    
    private void PropertiesUpdated()
    {
        string messageLevel = Localization.instance.Get("levelUpScreenViewCoinsLevel");
        // The position is zero-based, so position 2 shows level 3.
        titleLabel.text = string.Format(messageLevel, (presentation.missionSetPosition + 1).ToString());
        // The multiplier is one above the displayed level. Position 2 gives "x4".
        string multiplierLevel = "x" + (presentation.missionSetPosition + 2).ToString();
        multiplierLabel.text = multiplierLevel;

        // Both icons are hidden first, so a reward that matches neither branch leaves no icon
        // showing.
        coins.SetActive(false);
        ruby.SetActive(false);

        if (presentation.reward == MissionReward.Coins250)
        {
            coins.SetActive(true);
            coinsLabel.text = presentation.rewardValue.ToString();
        }
        else if (presentation.reward == MissionReward.Ruby1)
        {
            ruby.SetActive(true);
            rubyLabel.text = presentation.rewardValue.ToString();
        }
    }
}
