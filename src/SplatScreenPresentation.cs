using IoC;

/// <summary>
/// Shows a splat overlay on SPLAT_SCREEN that fades in quickly and then fades out.
/// </summary>
public class SplatScreenPresentation : IInitialize
{
    private const int TIME = 5;
    
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public PowerUpModel powerUpModel { private get; set; }
    
    public void OnInject()
    {
        Messenger.AddListener("SPLAT_SCREEN", new Callback(DisplaySplatScreen));
    }
    
    void DisplaySplatScreen()
    {
        // The overlay is skipped entirely while the area skip power-up is in use.
        if (powerUpModel.areaSkip == PowerUpInUse.NotInUse)
        {
            model.splatScreen.SetActive(true);
            // Fades the overlay to full alpha over 0.1 seconds, then back to zero over TIME (5
            // seconds), and RemoveSplat deactivates it at the end.
            TweenAlpha.Begin(model.splatScreen, 0.1f, 1.0f).onFinished = delegate(UITweener tween)
            {
                TweenAlpha.Begin(model.splatScreen, TIME, 0.0f).onFinished = RemoveSplat;
            };

            Messenger.Broadcast("PLAY_AUDIO", AudioType.BoomSplat);
        }
    }

    void RemoveSplat(UITweener tween)
    {
        model.splatScreen.SetActive(false);
    }
}
