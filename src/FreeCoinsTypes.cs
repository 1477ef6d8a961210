/// <summary>
/// Social, rating and debug actions that can earn free coins; IPermanentDataService records which
/// of them have been rewarded.
/// </summary>
public enum FreeCoinsTypes 
{
	LikeTeldeTixFacebook,
	LikeGameFacebook,
	ShareGameFacebook,
	FollowTeldeTixTwitter,
	TweetTeldeTixTwitter,
    EmailFriends,
	PlayWithYourFriendsFacebook,
	DebugExtraCoins,
	RateTheApp,
}
