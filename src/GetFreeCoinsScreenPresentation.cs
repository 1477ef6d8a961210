/*
 * Drives the free coins screen through the inherited DisplayScreen and HideScreen, which are wired
 * to screen events. Its button methods broadcast navigation events. Reads and rewards go through
 * FreeCurrencyModel, which both reports each reward type's coin value and records whether that
 * type has already paid out. A reward adds coins to CoinsModel and then broadcasts the social or
 * rating action that matches the type.
 */
using IoC;

public class GetFreeCoinsScreenPresentation : AbstractPresentation, IInitialize
{
    [Inject] public FreeCurrencyModel freeCoinsModel { private get; set; }
    [Inject] public CoinsModel coinsModel { private get; set; }
    
    public void OnInject()
    {
        Listeners();
    }

    void Listeners()
    {
        Messenger.AddListener("GET_FREE_COINS_SCREEN", new Callback(DisplayScreen));
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("GET_COINS_SCREEN", new Callback(HideScreen));
        Messenger.AddListener("MENU_SCREEN", new Callback(HideScreen));
    }

    /// <summary>
    /// Fills the inherited fields with the analytics name and the free coins screen object taken
    /// from screenModel.
    /// </summary>
    protected override void SetScreen()
    {
        analyticsScreen = "GET_FREE_COINS_SCREEN";
        screen = screenModel.getFreeCoinsScreen;
    }

    public void GetMoreCoins()
    {
        Messenger.Broadcast("GET_COINS_SCREEN");
    }

    public void Menu()
    {
        Messenger.Broadcast("MENU_SCREEN");
    }

    public void Encyclopedia()
    {
        Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
    }

    public int GetFreeCoinValue(FreeCoinsTypes type)
    {
        return freeCoinsModel.GetFreeValue(type);
    }

    public bool GetFreeCoinsRewarded(FreeCoinsTypes type)
    {
        return freeCoinsModel.GetFreeCurrencyRewarded(type);
    }

    /// <summary>
    /// Each reward type pays only once. If the model already marks the type as rewarded, nothing
    /// happens. Otherwise the flag is set before the coins are added, so a repeat call for the same
    /// type is ignored.
    /// </summary>
    public void RewardFreeCoins(FreeCoinsTypes type)
    {
        if (!freeCoinsModel.GetFreeCurrencyRewarded(type))
        {
            freeCoinsModel.SetFreeCurrencyRewarded(type);
            Reward(type);

            // A type with no case here is still marked and paid, but no action is broadcast for
            // it.
            switch (type)
            {
            case FreeCoinsTypes.EmailFriends:
                Messenger.Broadcast("EMAIL_FRIENDS");
                break;
            case FreeCoinsTypes.LikeTeldeTixFacebook:
                Messenger.Broadcast("FACEBOOK_LIKE_TELDETIX");
                break;
            case FreeCoinsTypes.LikeGameFacebook:
                Messenger.Broadcast("FACEBOOK_LIKE_GAME");
                break;
            case FreeCoinsTypes.ShareGameFacebook:
                Messenger.Broadcast("FACEBOOK_SHARE_GAME");
                break;
            case FreeCoinsTypes.FollowTeldeTixTwitter:
                Messenger.Broadcast("TWITTER_FOLLOW");
                break;
            case FreeCoinsTypes.TweetTeldeTixTwitter:
                Messenger.Broadcast("TWITTER_TWEET");
                break;
            case FreeCoinsTypes.PlayWithYourFriendsFacebook:
                Messenger.Broadcast("LEADERBOARD_LOGIN");
                break;
            case FreeCoinsTypes.RateTheApp:
                Messenger.Broadcast("RATE_APP_IMMEDIATELY");
                break;
            }
        }
    }

    /// <summary>
    /// Uses the same model value that GetFreeCoinValue reports, so the amount shown matches the
    /// amount added.
    /// </summary>
    void Reward(FreeCoinsTypes type)
    {
        int coinValue = freeCoinsModel.GetFreeValue(type);
        coinsModel.IncreaseUserCoinAmount(coinValue);
    }
}
