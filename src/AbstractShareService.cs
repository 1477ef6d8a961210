/*
 * Holds the links, app URI schemes, share image and Twitter credentials that the platform share
 * services inherit, so each subclass builds its dialogs and URLs from one set of values. The class
 * has no members of its own to call.
 */
using PermanentData;

public abstract class AbstractShareService
{	
	protected const string APP_ID = "YOUR_APP_ID";
	protected const string TELDETIX_WEBSITE = "http://studio.example";
	protected const string TELDETIX_FACEBOOK_URL = "https://facebook.com/ExampleStudio";
	protected const string GAME_FACEBOOK_URL = "https://facebook.com/ExampleGame";
	protected const string GAME_FACEBOOK_APP_CENTER = "https://www.facebook.com/appcenter/examplegame";
	protected const string TELDETIX_TWITTER_URL = "https://twitter.com/ExampleStudio";
	protected const string TELDETIX_FACEBOOK_APP = "fb://profile/YOUR_STUDIO_PAGE_ID";
	protected const string GAME_FACEBOOK_APP = "fb://profile/YOUR_GAME_PAGE_ID";
	protected const string TELDETIX_TWITTER_APP = "twitter://user?screen_name=ExampleStudio";
	protected const string GAME_HELP_SUPPORT = "https://support.example/hc/en-us/categories/example-game";
	protected const string GAME_IMAGE = "http://studio.example/game/fbShare.jpg";

	protected const string CONSUMER_KEY = "YOUR_TWITTER_CONSUMER_KEY";
	protected const string CONSUMER_SECRET = "YOUR_TWITTER_CONSUMER_SECRET";
}
