using IoC;

/// <summary>
/// Shows a prompt inviting the player to play with friends, through the inherited DisplayScreen on
/// PLAY_WITH_YOUR_FRIENDS. Confirming can request a leaderboard login, and both buttons close the
/// prompt.
/// </summary>
public class PlayWithYourFriendsScreenPresentation : AbstractPresentation, IInitialize
{
    [Inject] public FreeCurrencyModel freeCurrencyModel { private get; set; }
    
    public void OnInject()
    {
        Listeners();
    }

    void Listeners()
    {
        Messenger.AddListener("PLAY_WITH_YOUR_FRIENDS", new Callback(DisplayScreen));
    }
    
    protected override void SetScreen()
    {
        analyticsScreen = "PLAYER_WITH_YOUR_FRIENDS";
        screen = screenModel.playWithYourFriendsScreen;
    }
    
    public void Later()
    {
        HideScreen();
    }
    
    /// <summary>
    /// A login is only requested while the free-currency reward for this type is unclaimed. The
    /// screen hides either way.
    /// </summary>
    public void Confirm()
    {
        if (!freeCurrencyModel.GetFreeCurrencyRewarded(FreeCoinsTypes.PlayWithYourFriendsFacebook))
        {
            Messenger.Broadcast("LEADERBOARD_LOGIN");
        }

        HideScreen();
    }
    
    public int GetFreeCurrencyValue()
    {
        return freeCurrencyModel.GetFreeValue(FreeCoinsTypes.PlayWithYourFriendsFacebook);
    }
}
