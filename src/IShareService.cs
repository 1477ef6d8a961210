/// <summary>
/// Outreach actions: Facebook sharing and likes, Twitter, email, friend invites, app rating, the
/// website and support.
/// </summary>
public interface IShareService
{
	void FacebookShareGame();
	void FacebookLikeGame();
	void FacebookLikeTeldeTix();
	void TwitterTweet();
	void TwitterFollow();
    void EmailFriends();
	void RateApp();
	void RateAppImmediately();
	void VisitWebsite();
	void HelpSupport();
    void InviteFriends();
}
