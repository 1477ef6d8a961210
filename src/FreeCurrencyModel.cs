/*
 * Passes checks and records of whether each free-coin reward was given to the permanent data
 * service, and maps each reward type to its coin value.
 */
using UnityEngine;
using IoC;

public class FreeCurrencyModel
{
    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    public bool GetFreeCurrencyRewarded(FreeCoinsTypes type)
    {
        return permanentDataService.GetFreeCoinsRewarded(type);
    }

    public void SetFreeCurrencyRewarded(FreeCoinsTypes type)
    {
        permanentDataService.SetFreeCoinsRewarded(type);
    }

    /// <summary>
    /// Four types give 250, two give 500, RateTheApp gives 1000, PlayWithYourFriendsFacebook gives
    /// 5, and any other type gives 0.
    /// </summary>
    public int GetFreeValue(FreeCoinsTypes type)
    {
        switch (type)
        {
            case FreeCoinsTypes.LikeTeldeTixFacebook:
            case FreeCoinsTypes.FollowTeldeTixTwitter:
            case FreeCoinsTypes.TweetTeldeTixTwitter:
            case FreeCoinsTypes.EmailFriends:
                return 250;
            case FreeCoinsTypes.LikeGameFacebook:
            case FreeCoinsTypes.ShareGameFacebook:
                return 500;
            case FreeCoinsTypes.RateTheApp:
                return 1000;
            case FreeCoinsTypes.PlayWithYourFriendsFacebook: // play with friends accepting request
                return 5;
            default:
                return 0;
        }
    }
}
