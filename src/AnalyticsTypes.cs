/*
 * Holds the string names of analytics events and screens as constants, so every call site sends
 * exactly the same text. Each value equals its constant name. Several, such as GAME_OVER_SCREEN,
 * TITLE_SCREEN, MENU_SCREEN and SETTINGS_LANGUAGE, are also identical to UIMessages values, so the
 * string alone does not show which class it came from.
 */
using UnityEngine;

public class AnalyticsTypes
{
	/// <summary>
	/// These are game-over events, including continuing a run by spending premium currency.
	/// </summary>
	public const string GAME_OVER_SCREEN = "GAME_OVER_SCREEN";
	public const string GAME_OVER_HIT = "GAME_OVER_HIT";
	public const string CONTINUE_GAME_USING_PREMIUM_CURRENCY = "CONTINUE_GAME_USING_PREMIUM_CURRENCY";
    /// <summary>
    /// These are screen views. PLAYER_WITH_YOUR_FRIENDS here differs from
    /// UIMessages.PLAY_WITH_YOUR_FRIENDS, so those two do not match as strings.
    /// </summary>
    public const string BUY_MORE_COINS_SCREEN = "BUY_MORE_COINS_SCREEN";
	public const string BUY_MORE_PREMIUM_CURRENCY_SCREEN = "BUY_MORE_PREMIUM_CURRENCY_SCREEN";
    public const string DAILY_REWARDS_SCREEN = "DAILY_REWARDS_SCREEN";
    public const string TITLE_SCREEN = "TITLE_SCREEN";
    public const string MENU_SCREEN = "MENU_SCREEN";
    public const string GET_COINS_SCREEN = "GET_COINS_SCREEN";
    public const string GET_FREE_COINS_SCREEN = "GET_FREE_COINS_SCREEN";
    public const string UPGRADES_SCREEN = "UPGRADES_SCREEN";
    public const string GOALS_SCREEN = "GOALS_SCREEN";
    public const string SETTINGS_SCREEN = "SETTINGS_SCREEN";
    public const string SETTINGS_LANGUAGE = "SETTINGS_LANGUAGE";
    public const string CHARACTER_SELECT_SCREEN = "CHARACTER_SELECT_SCREEN";
    public const string CUTLASS_SELECT_SCREEN = "CUTLASS_SELECT_SCREEN";
    public const string LEADER_BOARD_SCREEN = "LEADER_BOARD_SCREEN";
    public const string ABOUT_US_SCREEN = "ABOUT_US_SCREEN";
    public const string MYSTERY_BOX = "MYSTERY_BOX";
    public const string MYSTERY_BOX_PRIZES = "MYSTERY_BOX_PRIZES";
    public const string PLAYER_WITH_YOUR_FRIENDS = "PLAYER_WITH_YOUR_FRIENDS";
    public const string DOUBLE_COINS_SCREEN = "DOUBLE_COINS_SCREEN";
    public const string RATE_APP_SCREEN = "RATE_APP_SCREEN";
    /// <summary>
    /// These are progress events for mission goals, scores, coins, areas and session length.
    /// </summary>
    public const string MISSION_GOAL_COMPLETE = "MISSION_GOAL_COMPLETE";
	public const string MISSION_SET_COMPLETE = "MISSION_SET_COMPLETE";
	public const string PLAYER_SCORE = "PLAYER_SCORE";
	public const string PLAYER_COINS = "PLAYER_COINS";
	public const string AREA_COMPLETED = "AREA_COMPLETED";
	public const string COIN_AREA = "COIN_AREA";
	public const string TOTAL_AREAS_CLEARED = "TOTAL_AREAS_CLEARED";
    public const string SESSION_LENGTH_WITHOUT_DIEING = "SESSION_LENGTH_WITHOUT_DIEING";
	/// <summary>
	/// These are purchase events for characters, cutlasses, currencies, tokens, external items and
	/// power-ups.
	/// </summary>
	public const string PLAYER_CHARACTER_PURCHASED = "PLAYER_CHARACTER_PURCHASED";
	public const string PLAYER_CHARACTER_FACEBOOK_LIKE = "PLAYER_CHARACTER_FACEBOOK_LIKE";
	public const string PLAYER_CUTLASS_PURCHASED = "PLAYER_CUTLASS_PURCHASED";
	public const string INTERNAL_SOFT_CURRENCY_PURCHASE = "INTERNAL_SOFT_CURRENCY_PURCHASE";
	public const string INTERNAL_PREMIUM_CURRENCY_PURCHASE = "INTERNAL_PREMIUM_CURRENCY_PURCHASE";
    public const string INTERNAL_CHARACTER_TOKEN_PURCHASE = "INTERNAL_CHARACTER_TOKEN_PURCHASE";
	public const string EXTERNAL_ITEM_PURCHASED = "EXTERNAL_ITEM_PURCHASED";
	public const string POWER_UP_SINGLE_USE_PURCHASED = "POWER_UP_SINGLE_USE_PURCHASED";
	public const string POWER_UP_UPGRADE_PURCHASED = "POWER_UP_UPGRADE_PURCHASED";
	/// <summary>
	/// These are tutorial completion plus the encyclopedia and level-up screen views, whose values
	/// UIMessages shares.
	/// </summary>
	public const string TUTORIAL_COMPLETE = "TUTORIAL_COMPLETE";
	public const string ENCYCLOPEDIA_SCREEN = "ENCYCLOPEDIA_SCREEN";
	public const string LEVEL_UP_SCREEN = "LEVEL_UP_SCREEN";
}
