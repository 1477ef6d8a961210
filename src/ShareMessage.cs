/// <summary>
/// Message keys for social and store actions: Facebook sharing and likes, tweeting and following,
/// emailing and inviting friends, rating the app, visiting the website and help. Values equal their
/// names except RATE_APP_COMPLETE, which holds "NEVR_RATE_APP".
/// </summary>
public class ShareMessage
{
    public const string FACEBOOK_SHARE_GAME = "FACEBOOK_SHARE_GAME";
    public const string FACEBOOK_LIKE_GAME = "FACEBOOK_LIKE_GAME";
    public const string FACEBOOK_LIKE_TELDETIX = "FACEBOOK_LIKE_TELDETIX";
    public const string TWITTER_TWEET = "TWITTER_TWEET";
    public const string TWITTER_FOLLOW = "TWITTER_FOLLOW";
    public const string EMAIL_FRIENDS = "EMAIL_FRIENDS";
    public const string RATE_APP = "RATE_APP";
    public const string RATE_APP_IMMEDIATELY = "RATE_APP_IMMEDIATELY";
    public const string RATE_APP_COMPLETE = "NEVR_RATE_APP";
    public const string VISIT_WEBSITE = "VISIT_WEBSITE";
    public const string HELP_SUPPORT = "HELP_SUPPORT";
    public const string PLAY_WITH_FRIENDS_SUCCESS = "PLAY_WITH_FRIENDS_SUCCESS";
    public const string INVITE_FRIENDS = "INVITE_FRIENDS";
}
