/// <summary>
/// Message keys for user-interface events. They cover opening each screen, pausing and resuming,
/// and loading the game, loading, menu, title and intro scenes. They also cover purchase screens,
/// the pop-up queue, multiplier updates, and the achievement, Google Plus and rate-app prompts.
/// Most values equal their constant names. Many screen keys, such as GAME_OVER_SCREEN,
/// TITLE_SCREEN, MENU_SCREEN, MYSTERY_BOX and SETTINGS_LANGUAGE, hold the same text as
/// AnalyticsTypes constants, so the same string serves both classes.
/// </summary>
public class UIMessages  {
    public const string SCREENS_SET = "SCREENS_SET";
    public const string GAMESCREEN_PAUSE = "GAMESCREEN_PAUSE";
    public const string PAUSESCREEN_RESUME = "PAUSESCREEN_RESUME";
    public const string SETTINGS = "SETTINGS";
    public const string SETTINGS_LANGUAGE = "SETTINGS_LANGUAGE";
    public const string GAME_OVER_SCREEN = "GAME_OVER_SCREEN";
    public const string DAILY_REWARD = "DAILY_REWARD";
    public const string TITLE_SCREEN = "TITLE_SCREEN";
    public const string MENU_SCREEN = "MENU_SCREEN";
    public const string MYSTERY_BOX = "MYSTERY_BOX";
    public const string MYSTERY_BOX_PRIZES = "MYSTERY_BOX_PRIZES";
    public const string GET_COINS_SCREEN = "GET_COINS_SCREEN";
    public const string GET_FREE_COINS_SCREEN = "GET_FREE_COINS_SCREEN";
    public const string UPGRADES_SCREEN = "UPGRADES_SCREEN";
    public const string GOALS_SCREEN = "GOALS_SCREEN";
    public const string CHARACTER_SELECT_SCREEN = "CHARACTER_SELECT_SCREEN";
    public const string CUTLASS_SELECT_SCREEN = "CUTLASS_SELECT_SCREEN";
    public const string QUIT_SCREEN = "QUIT_SCREEN";
    public const string SPLAT_SCREEN = "SPLAT_SCREEN";
    public const string LEADER_BOARD_SCREEN = "LEADER_BOARD_SCREEN";
    public const string ABOUT_US_SCREEN = "ABOUT_US_SCREEN";
    public const string PLAY_WITH_YOUR_FRIENDS = "PLAY_WITH_YOUR_FRIENDS";
    public const string DOUBLE_COINS_SCREEN = "DOUBLE_COINS_SCREEN";
    public const string CLOSE_MYSTERY_BOX_SCREEN = "CLOSE_MYSTERY_BOX_SCREEN";
    public const string GO_TO_GAME_SCENE = "GO_TO_GAME_SCENE";
    public const string GO_TO_GAME_LOADING_SCENE = "GO_TO_GAME_LOADING_SCENE";
    public const string GO_TO_MENU_SCENE = "GO_TO_MENU_SCENE";
    public const string GO_TO_MENU_SCENE_POWER_UP_WINDOW = "GO_TO_MENU_SCENE_POWER_UP_WINDOW";
    public const string GO_TO_TITLE_SCENE = "GO_TO_TITLE_SCENE";
    public const string GO_TO_INTRO_SCENE = "GO_TO_INTRO_SCENE";

    public const string MULTIPLIER_UPDATE = "MULTIPLIER_UPDATE";

	public const string DISPLAY_PURCHASE_SCREEN = "DISPLAY_PURCHASE_SCREEN";
	public const string HIDE_PURCHASE_SCREEN = "HIDE_PURCHASE_SCREEN";
    public const string CHANGE_SCREEN = "CHANGE_SCREEN";
    public const string POP_UP_ADDED_TO_QUEUE = "POP_UP_ADDED_TO_QUEUE";
    public const string DISPLAY_POP_UP = "DISPLAY_POP_UP";
    public const string ENCYCLOPEDIA_SCREEN = "ENCYCLOPEDIA_SCREEN";
    public const string LEVEL_UP_SCREEN = "LEVEL_UP_SCREEN";
    public const string SHOW_ACHIEVEMENT_ICON = "SHOW_ACHIEVEMENT_ICON";
    public const string SHOW_GOOGLE_PLUS_ICON = "SHOW_GOOGLE_PLUS_ICON ";
    public const string RATE_APP_SHOW = "RATE_APP_SHOW";
}
