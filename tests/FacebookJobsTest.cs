/*
 * Each test starts a fresh game through JobTestBase.Start, drives it with the host's input lines
 * (clicks and waits), then checks screen objects, stored values and captured log text. The two
 * [TestAsync] tests call Assert.Async for DATA_NOT_LOADED before the step that should send it, so
 * the runner fails them if that message never arrives.
 */
using System;
using UnityEngine;

/// <summary>
/// The Facebook jobs. The Facebook stand-in answers not signed in, so each runs to what
/// the game gives a player who is not logged in.
/// </summary>
[TestFixture]
public class FacebookJobsTest : JobTestBase
{
	[Test]
	public void givenNotSignedIn_whenConnectOnFriendsLeaderboard_thenNotLoadedPathAndBackToTitle() {
		Start("wait 4", "click TitleScreenView.fbLeaderboardButton");
		LeaderBoardScreenView board = host.Find<LeaderBoardScreenView>(null);
		Assert.IsTrue(board.gameObject.activeSelf && board.connectHolder.activeSelf);
		// With no session, connecting leaves the connect panel shown and the loading icon hidden
		// once 0.1 s has run.
		Run("click LeaderBoardScreenView.connectButton", "wait 0.1");
		Assert.IsTrue(board.connectHolder.activeSelf && !board.loadingIcon.activeSelf);
		Run("click LeaderBoardScreenView.backButton");
		Assert.IsTrue(!board.gameObject.activeSelf && host.Find<TitleScreenView>(null).gameObject.activeSelf);
	}

	[TestAsync]
	public void givenNotSignedIn_whenConnectFromSettingsOrReminder_thenNoRewardAndLaterHidesReminder() {
		Seed("PLAY_TUTORIAL", 1);
		Start("wait 4", "click TitleScreenView.settingsButton");
		// Logged captures the console output during the click, and the login request is checked
		// only through that log line.
		Assert.IsTrue(Logged("click SettingsScreenView.facebookButton").Contains("Facebook: login asked"));
		Run("click SettingsScreenView.backButton", "click TitleScreenView.startButton", "wait 8");
		PlayWithYourFriendsScreenView reminder = host.Find<PlayWithYourFriendsScreenView>(null);
		Assert.IsTrue(reminder.gameObject.activeSelf && store.GetInt("LAST_PLAY_WITH_FRIENDS_REMINDER") > 0);
		Run("click PlayWithYourFriendsScreenView.laterButton");
		Assert.IsTrue(!reminder.gameObject.activeSelf);
		Messenger.Broadcast("PLAY_WITH_YOUR_FRIENDS");
		// This is registered after the reminder is broadcast again but before okButton is clicked,
		// so a DATA_NOT_LOADED sent after that click is caught. The empty body means only the
		// message's arrival is checked.
		Assert.Async("DATA_NOT_LOADED", delegate() { });
		Run("click PlayWithYourFriendsScreenView.okButton", "wait 0.1");
		// With a default of 5, this passes whether the key is absent or still holds 5, so either
		// way no rubies were added.
		Assert.IsTrue(!reminder.gameObject.activeSelf && store.GetInt("PlayerPremiumCurrency", 5) == 5);
		Assert.IsTrue(store.GetInt("FreeCoinsRewardedPlayWithYourFriendsFacebook") == 0);
	}

	// The reminder comes back only 48 hours after it was last shown.
	[Test]
	public void givenReminderShown47HoursAgo_whenMenuLoads_thenNoReminder() {
		Seed("PLAY_TUTORIAL", 1);
		// This is the seconds since 1970 minus 47 * 3600 = 169200, which leaves the last showing
		// one hour short of the 48-hour gap.
		Seed("LAST_PLAY_WITH_FRIENDS_REMINDER", (int)DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalSeconds - 47 * 3600);
		Start("wait 4", "click TitleScreenView.startButton", "wait 8");
		Assert.IsTrue(host.scene == "MenuScene" && !host.Find<PlayWithYourFriendsScreenView>(null).gameObject.activeSelf);
	}

	// The game-over screen is shown directly; reaching it by playing is the game scene's job.
	[TestAsync]
	public void givenNotSignedIn_whenPostScoreOnGameOver_thenLoginFailsNothingPostedInviteHidden() {
		Start();
		host.Load("GameScene");
		Run("wait 0.1");
		Messenger.Broadcast("GAME_OVER_SCREEN");
		Run("wait 0.1");
		Assert.Async("DATA_NOT_LOADED", delegate() { });
		string log = Logged("click GameOverScreenView.postToFacebookButton", "wait 0.1");
		Assert.IsTrue(log.Contains("Facebook: login asked") && !log.Contains("stream.publish"));
		LeaderBoardScreenView board = host.Find<LeaderBoardScreenView>(null);
		// host.Run returns false when a line cannot be carried out, so the invite click is
		// expected to fail.
		Assert.IsTrue(board.connectHolder.activeSelf && !host.Run("click LeaderBoardScreenView.inviteButton"));
	}
}
