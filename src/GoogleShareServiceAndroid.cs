/*
 * Implements sharing on Google Play Android builds and matches the Amazon variant apart from the
 * store link. Facebook sharing uses a feed dialog with the game name, image, app center link and
 * localized text, and likes open web pages. Each Twitter action hooks the login success and
 * failure events, then shows the login dialog or acts at once. Each handler unhooks both events
 * before acting, so one login triggers one action.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;

/// <summary>
/// Defines the <see cref="GoogleShareServiceAndroid" />.
/// </summary>
public class GoogleShareServiceAndroid : AbstractShareService, IShareService, IInitialize
{
	private const string APP_URL = "https://play.google.com/store/apps/details?id=com.example.game";

	[Inject]
	public IShowAlert showAlert { private get; set; }

	public void OnInject()
	{
		// Must run before TwitterTweet or TwitterFollow, which call into the plugin this
		// initializes with the inherited consumer key and secret.
		TwitterAndroid.init(CONSUMER_KEY, CONSUMER_SECRET);
	}

	#region IShareService implementation

	public void FacebookShareGame()
	{
		string message = Localization.instance.Get("shareServiceShareGameFacebook");
		string gameName = Localization.instance.Get("gameName");
		Dictionary<string, object> configDict = new Dictionary<string, object> {
            { "name", gameName },
            { "picture", GAME_IMAGE },
			{ "link", GAME_FACEBOOK_APP_CENTER },
            { "description", message }
        };
        FacebookAndroid.showFacebookShareDialog(configDict);
	}

	public void FacebookLikeGame()
	{
		Application.OpenURL(GAME_FACEBOOK_URL);
	}

	public void FacebookLikeTeldeTix()
	{
		Application.OpenURL(TELDETIX_FACEBOOK_URL);
	}

	public void TwitterTweet()
	{
		TwitterManager.loginSucceededEvent += PostStatusUpdate;
		// A failed login only removes both handlers, so nothing is posted and a retry starts
		// clean.
		TwitterManager.loginFailedEvent += RemovePostStatusListeners;
		if(!TwitterAndroid.isLoggedIn())
		{
			TwitterAndroid.showLoginDialog();
		}else{
			PostStatusUpdate(string.Empty);
		}
	}

	void PostStatusUpdate(string str)
	{
		RemovePostStatusListeners(str);
		string tweetText = Localization.instance.Get("shareServiceTwitterTweet");
		TwitterAndroid.postStatusUpdate(tweetText);
	}

	void RemovePostStatusListeners(string str)
	{
		TwitterManager.loginSucceededEvent -= PostStatusUpdate;
		TwitterManager.loginFailedEvent -= RemovePostStatusListeners;
	}

	public void TwitterFollow()
	{
		TwitterManager.loginSucceededEvent += FollowTeldeTix;
		TwitterManager.loginFailedEvent += RemoveFollowTeldeTixListeners;
		if(!TwitterAndroid.isLoggedIn())
		{
			TwitterAndroid.showLoginDialog();
		}else{
			FollowTeldeTix(string.Empty);
		}
	}

	void FollowTeldeTix(string str)
	{
		// When already logged in, this is called directly with an empty string; the argument is
		// only passed on and never read.
		RemoveFollowTeldeTixListeners(str);
		Dictionary<string,string> parameters = new Dictionary<string,string>();
		parameters["screen_name"] = "ExampleStudio";
		parameters["follow"] = "true";
		TwitterAndroid.performRequest("post", "1.1/friendships/create.json", parameters);
	}

	void RemoveFollowTeldeTixListeners(string str)
	{
		TwitterManager.loginSucceededEvent -= FollowTeldeTix;
		TwitterManager.loginFailedEvent -= RemoveFollowTeldeTixListeners;
	}

	public void EmailFriends()
	{
		string subject = Localization.instance.Get("shareServiceEmailSubject");
		string message = Localization.instance.Get("shareServiceEmailBody");
		EtceteraAndroid.showEmailComposer(string.Empty, subject, message, false);
	}

	public void RateApp()
	{
	}

	public void RateAppImmediately()
	{
		Application.OpenURL("market://details?id=com.example.game");
	}

	public void VisitWebsite()
	{
		// Opens the page in an in-app web view rather than the external browser.
		EtceteraAndroid.showWebView(TELDETIX_WEBSITE);
	}

	public void HelpSupport()
	{
		EtceteraAndroid.showWebView(GAME_HELP_SUPPORT);
	}

	public void InviteFriends()
	{
		Dictionary<string,string> parameters = new Dictionary<string,string>();
		parameters.Add("app_id", APP_ID);
		parameters.Add("message", Localization.instance.Get("shareServiceShareGameFacebook"));

		FacebookAndroid.showDialog("apprequests", parameters);
	}

	#endregion
}
