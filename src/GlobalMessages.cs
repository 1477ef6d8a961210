/// <summary>
/// Message and analytics keys read by the screen presentations. Each value is the string its
/// listeners, broadcasters and analytics events use.
/// </summary>
public class GlobalMessages
{
	public const string ABOUT_US_SCREEN = "ABOUT_US_SCREEN";
	public const string APPLICATION_PAUSE_RESUME = "APPLICATION_PAUSE_RESUME";
	public const string CHECK_IF_AREA_COMPLETE = "CHECK_IF_AREA_COMPLETE";
	/// <summary>
	/// Each check hands out the oldest stored mission-set reward and sends LEVEL_UP_SCREEN with it,
	/// or sends GAME_OVER_SCREEN when none are stored.
	/// </summary>
	public const string CHECK_LEVEL_UP_REWARD = "CHECK_LEVEL_UP_REWARD";
	public const string CONTINUE_GAME = "CONTINUE_GAME";
	public const string CONTINUE_GAME_USING_PREMIUM_CURRENCY = "CONTINUE_GAME_USING_PREMIUM_CURRENCY";
	public const string DAILY_REWARD = "DAILY_REWARD";
	public const string DAILY_REWARDS_SCREEN = "DAILY_REWARDS_SCREEN";
	public const string DATA_NOT_LOADED = "DATA_NOT_LOADED";
	public const string DISPLAY_POP_UP = "DISPLAY_POP_UP";
	public const string DOUBLE_COINS_SCREEN = "DOUBLE_COINS_SCREEN";
	public const string DOUBLE_COINS_UPDATE = "DOUBLE_COINS_UPDATE";
	public const string ENCYCLOPEDIA_SCREEN = "ENCYCLOPEDIA_SCREEN";
	/// <summary>
	/// On this message the best score, not the score of this game, goes to the leaderboard.
	/// </summary>
	public const string END_GAME = "END_GAME";
	public const string EXTERNAL_BUY_CURRENCY = "EXTERNAL_BUY_CURRENCY";
	public const string EXTERNAL_STORE_ITEMS_ADDED = "EXTERNAL_STORE_ITEMS_ADDED";
	public const string GAMESCREEN_PAUSE = "GAMESCREEN_PAUSE";
	/// <summary>
	/// Sent with no arguments after LeaderboardModel's gap is set; for a score of 900 below a
	/// friend's 1000 the gap is 100.
	/// </summary>
	public const string GAME_LEADERBOARD_SCORE_DIFFERENCE = "GAME_LEADERBOARD_SCORE_DIFFERENCE";
	/// <summary>
	/// Same string as the GAME_OVER_HIT of EventType and Events.
	/// </summary>
	public const string GAME_OVER_HIT = "GAME_OVER_HIT";
	public const string GAME_OVER_SCREEN = "GAME_OVER_SCREEN";
	public const string GET_COINS_SCREEN = "GET_COINS_SCREEN";
	public const string GET_LEADERBOARD = "GET_LEADERBOARD";
	/// <summary>
	/// Sent when no other player on the loaded leaderboard has a score above the player's.
	/// </summary>
	public const string HIDE_GAME_LEADERBOARD = "HIDE_GAME_LEADERBOARD";
	public const string INVITE_FRIENDS = "INVITE_FRIENDS";
	/// <summary>
	/// On load the closest other player above the current score is looked up, which sends either
	/// PLAYER_WITH_NEXT_HIGHEST_SCORE or HIDE_GAME_LEADERBOARD.
	/// </summary>
	public const string LEADERBOARD_LOADED = "LEADERBOARD_LOADED";
	public const string LEADER_BOARD_SCREEN = "LEADER_BOARD_SCREEN";
	/// <summary>
	/// Carries the MissionSetComplete whose reward has already been added to coins or rubies.
	/// </summary>
	public const string LEVEL_UP_SCREEN = "LEVEL_UP_SCREEN";
	public const string MAKE_PAYMENT = "MAKE_PAYMENT";
	public const string NOT_LOGGED_IN = "NOT_LOGGED_IN";
	public const string PAUSESCREEN_RESUME = "PAUSESCREEN_RESUME";
	public const string PAUSE_GAME_MUSIC = "PAUSE_GAME_MUSIC";
	public const string PAYMENT_FAIL_EXTERNAL = "PAYMENT_FAIL_EXTERNAL";
	public const string PLAYER_COINS = "PLAYER_COINS";
	public const string PLAYER_SCORE = "PLAYER_SCORE";
	public const string PLAYER_WITH_NEXT_HIGHEST_SCORE = "PLAYER_WITH_NEXT_HIGHEST_SCORE";
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PLAY_COIN_RUSH_MUSIC = "PLAY_COIN_RUSH_MUSIC";
	public const string PLAY_GAME_MUSIC = "PLAY_GAME_MUSIC";
	public const string PREMIUM_CURRENCY_UPDATE = "PREMIUM_CURRENCY_UPDATE";
	public const string PURCHASE_ALERT_CLOSED = "PURCHASE_ALERT_CLOSED";
	/// <summary>
	/// Carries the new score as an int; reaching the tracked player's score starts a new search,
	/// and a lower score only updates the gap.
	/// </summary>
	public const string SCORE_UPDATE = "SCORE_UPDATE";
	public const string SCREENS_SET = "SCREENS_SET";
	public const string START_COUNTDOWN = "START_COUNTDOWN";
	public const string TITLE_SCREEN = "TITLE_SCREEN";
	public const string TOTAL_AREAS_CLEARED = "TOTAL_AREAS_CLEARED";
	public const string UPGRADES_SCREEN = "UPGRADES_SCREEN";
}
