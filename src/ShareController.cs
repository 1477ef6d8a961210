/*
 * Connects share, social, rating, website and support events to the share service, logging each
 * event's name before the call. PLAY_WITH_FRIENDS_SUCCESS is handled here instead of by the
 * service: it grants premium currency and marks the reward as given.
 */
using UnityEngine;
using IoC;

public class ShareController : IInitialize 
{
	[Inject]
	public IShareService shareService { private get; set; }
	
	[Inject]
	public FreeCurrencyModel freeCurrencyModel { private get; set; }
	
	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }
	
	public void OnInject()
	{	
	
		Messenger.AddListener ("FACEBOOK_SHARE_GAME", new Callback (FacebookShareGame));
		Messenger.AddListener ("FACEBOOK_LIKE_GAME", new Callback (FacebookLikeGame));
		Messenger.AddListener ("FACEBOOK_LIKE_TELDETIX", new Callback (FacebookLikeTeldeTix));
		
		Messenger.AddListener ("TWITTER_TWEET", new Callback (TwitterTweet));
		Messenger.AddListener ("TWITTER_FOLLOW", new Callback (TwitterFollow));

		Messenger.AddListener ("EMAIL_FRIENDS", new Callback (EmailFriends));

		Messenger.AddListener ("RATE_APP", new Callback (RateApp));
		Messenger.AddListener ("RATE_APP_IMMEDIATELY", new Callback (RateAppImmediately));
		
		Messenger.AddListener ("INVITE_FRIENDS", new Callback (InviteFriends));

		Messenger.AddListener ("VISIT_WEBSITE", new Callback (VisitWebsite));
		Messenger.AddListener ("HELP_SUPPORT", new Callback (HelpSupport));

		Messenger.AddListener ("PLAY_WITH_FRIENDS_SUCCESS", new Callback (PlayWithFriendsSuccess));
	}
	
	private void FacebookShareGame ()
	{
		Debug.Log("FacebookShareGame");
		shareService.FacebookShareGame();
	}
    
	private void FacebookLikeGame ()
	{
		Debug.Log("FacebookLikeGame");
		shareService.FacebookLikeGame();
	}
	private void FacebookLikeTeldeTix ()
	{
		Debug.Log("FacebookLikeTeldeTix");
		shareService.FacebookLikeTeldeTix();
	}
	
	private void TwitterTweet ()	
	{ 
		Debug.Log("TwitterTweet");
		shareService.TwitterTweet(); 
	}
	
	private void TwitterFollow ()	
	{
		Debug.Log("TwitterFollow");
		shareService.TwitterFollow(); 
	}
	
	private void EmailFriends ()	
	{
		Debug.Log("EmailFriends");
		shareService.EmailFriends();
	}
	
	private void RateApp () 
	{
	}
	
	private void RateAppImmediately ()
	{
		Debug.Log("Rate App Immediately");
		shareService.RateAppImmediately();
	}

	private void VisitWebsite ()
	{
		Debug.Log("Visit Website");
		shareService.VisitWebsite();
	}
	
	private void HelpSupport ()	
	{
		Debug.Log("Help Support");
		shareService.HelpSupport();
	}
	
	private void PlayWithFriendsSuccess ()
	{
		Debug.Log("PlayWithFriendsSuccess");
		// The Facebook play-with-friends key is used both to look up the reward value and, below,
		// to mark the reward as given.
		int currencyValue = freeCurrencyModel.GetFreeValue(FreeCoinsTypes.PlayWithYourFriendsFacebook);
		// The value from the free-currency table is paid into premium currency, not free currency.
		premiumCurrencyModel.IncreasePlayerPremiumCurrency(currencyValue);
		// The entry is flagged as rewarded only after the payout, within the same handler call.
		freeCurrencyModel.SetFreeCurrencyRewarded(FreeCoinsTypes.PlayWithYourFriendsFacebook);
	}
	
	private void InviteFriends () 
	{
		Debug.Log("InviteFriends");
		shareService.InviteFriends();
	}
}
