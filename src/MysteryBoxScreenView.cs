/*
 * Plays the mystery box reveal. Each enable hides every prize icon, plays the box sound, starts a
 * real-time clock and forces the time scale to 1 after saving the old value. Update measures
 * unscaled time: particles start after half a second, and after two seconds the prize is shown,
 * the box hides, the continue button appears and the saved time scale comes back. Prize reads the
 * model's current prize and dispatches by box type to a method that shows one icon and builds the
 * label from the model's value and localized text. Continue broadcasts the close message, and
 * OnDisable clears the particles and detaches the click listener.
 */
using IoC;
using UnityEngine;

public class MysteryBoxScreenView : MonoBehaviour
{
    public GameObject
        mysteryBox,
        prizeText,
        continueButton,
        particles,
        regularPrizeTokenBamboo,
        regularPrizeTokenCutlass,
        regularPrizeCoins,
        regularPrizeCutlass,
        premiumPrizeMultiplier,
        premiumPrizeAreaSkip,
        premiumPrizeCoins, 
        premiumPrizeRuby,
        grandPrizeCoins;

    private UILabel prizeLabel;
    /// <summary>
    /// Taken from realtimeSinceStartup, which is not affected by Time.timeScale.
    /// </summary>
    private float startTime;
    private bool playParticles, awardPrize;
    /// <summary>
    /// Saved on enable and restored when the prize appears.
    /// </summary>
    private float previousTimeScale;

    [Inject] public MysteryBoxModel mysteryBoxModel { private get; set; }

    public void Start()
    {
        this.Inject();
        SetUpLabels();
    }
    
    public void OnEnable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MysteryBox);
        // On the first enable prizeLabel is still null, because SetUpLabels runs in Start.
        if (prizeLabel != null) {prizeLabel.text = string.Empty;}
        // Resetting both flags lets the timed steps run again on every opening.
        playParticles = false;
        awardPrize = false;
        mysteryBox.SetActive(true);
        particles.SetActive(true);
        regularPrizeTokenBamboo.SetActive(false);
        regularPrizeTokenCutlass.SetActive(false);
        regularPrizeCoins.SetActive(false);
        regularPrizeCutlass.SetActive(false);
        premiumPrizeMultiplier.SetActive(false);
        premiumPrizeAreaSkip.SetActive(false);
        premiumPrizeCoins.SetActive(false);
        premiumPrizeRuby.SetActive(false);
        grandPrizeCoins.SetActive(false);
        continueButton.SetActive(false);
        startTime = Time.realtimeSinceStartup;
        previousTimeScale = Time.timeScale;
        // Forces normal speed during the reveal. If the game was paused at scale 0, it goes back
        // to 0 once the prize shows.
        Time.timeScale = 1.0f;
    }

    public void Update()
    {
        float runTime = Time.realtimeSinceStartup - startTime;
        // Each flag makes its step run once per opening, even though Update keeps running
        // afterwards.
        if (runTime > 0.5 && playParticles == false)
        {
            particles.particleSystem.Play(true);
            playParticles = true;
        }
        if (runTime > 2.0f && awardPrize == false)
        {
            awardPrize = true;
            Prize();
            mysteryBox.SetActive(false);
            particles.SetActive(false);
            continueButton.SetActive(true);
            Debug.Log("Mystery box update");
            Time.timeScale = previousTimeScale;
        }
    }

    private void SetUpLabels()
    {
        prizeLabel = prizeText.GetComponent<UILabel>();
        prizeLabel.text = string.Empty;
    }

    private void Prize()
    {
        // The prize is read when the two seconds pass, so the model must hold it by then. The type
        // picks which of the three fields is used.
        MysteryBoxType type = mysteryBoxModel.mysteryBoxPrize.type;
        switch (type)
        {
            case MysteryBoxType.regular: RegularPrize(mysteryBoxModel.mysteryBoxPrize.regular); break;
            case MysteryBoxType.premium: PremiumPrize(mysteryBoxModel.mysteryBoxPrize.premium); break;
            case MysteryBoxType.grandPrize: GrandPrize(mysteryBoxModel.mysteryBoxPrize.grandPrize); break;
        }
    }

    private void RegularPrize(MysteryBoxRegularType type)
    {
        string prize = string.Empty;
        // The displayed number comes from the model for each type. Coins500 and Coins1000 share
        // the coin icon and differ only in this value.
        string typeValue = mysteryBoxModel.GetMysteryBoxTypeValue(type).ToString();
        switch (type)
        {
            case MysteryBoxRegularType.CharacterTokenCutlass:
                regularPrizeTokenCutlass.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewStealCutlass");
                break;
            case MysteryBoxRegularType.CharacterTokenBamboo:
                regularPrizeTokenBamboo.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewBambooCharacter");
                break;
            case MysteryBoxRegularType.Coins250:
            case MysteryBoxRegularType.Coins500:
            case MysteryBoxRegularType.Coins1000:
            case MysteryBoxRegularType.Coins1500:
                regularPrizeCoins.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewCoins");
                break;
            case MysteryBoxRegularType.CutlassPowerUp2:
            case MysteryBoxRegularType.CutlassPowerUp3:
            case MysteryBoxRegularType.CutlassPowerUp4:
            case MysteryBoxRegularType.CutlassPowerUp5:
                regularPrizeCutlass.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewCutlass");
                break;
        }
        // Any type not listed leaves no icon active and an empty label.
        prizeLabel.text = prize;
    }

    private void PremiumPrize(MysteryBoxPremiumType type)
    {
        string prize = string.Empty;
        string typeValue = mysteryBoxModel.GetMysteryBoxTypeValue(type).ToString();
        switch (type)
        {
            case MysteryBoxPremiumType.AreaSkipPowerUp:
                premiumPrizeAreaSkip.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewAreaSkip");
                break;
            case MysteryBoxPremiumType.ScoreBonusPowerUp:
                premiumPrizeMultiplier.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewScoreBonus");
                break;
            case MysteryBoxPremiumType.Coins2000:
            case MysteryBoxPremiumType.Coins3000:
            case MysteryBoxPremiumType.Coins4000:
            case MysteryBoxPremiumType.Coins5000:
                premiumPrizeCoins.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewCoins");
                break;
            case MysteryBoxPremiumType.Ruby:
                premiumPrizeRuby.SetActive(true);
                prize = typeValue + " " + Localization.instance.Get("mysteryBoxScreenViewRuby");
                break;
        }
        prizeLabel.text = prize;
    }

    private void GrandPrize(MysteryBoxGrandPrizeType type)
    {
        string prize = string.Empty;
        // Only one grand prize type has a branch here.
        string typeValue = mysteryBoxModel.GetMysteryBoxTypeValue(type).ToString();
        switch (type)
        {
            case MysteryBoxGrandPrizeType.Coins100000:
                grandPrizeCoins.SetActive(true);
                prize = typeValue + " Coins";
                break;
        }
        prizeLabel.text = prize;
    }
    
    private void OnClickDelegate(GameObject obj)
    {
        // This handler has no enabled check. It acts only while it is attached between OnEnable
        // and OnDisable.
        if (UICamera.currentTouch.current != null)
        {
            GameObject selected = UICamera.currentTouch.current;
            if (selected == continueButton)
            { 
                Messenger.Broadcast("CLOSE_MYSTERY_BOX_SCREEN");
                prizeLabel.text = string.Empty;
            }
        }
    }

    public void OnDisable()
    {
        // Clearing before stopping removes the live particles, so the next opening starts without
        // leftovers.
        particles.particleSystem.Clear();
        particles.particleSystem.Stop();
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
    }
}
