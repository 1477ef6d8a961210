/// <summary>
/// Holds the string keys that game code passes to Messenger to send events and listen for them,
/// grouped into classes by feature. Only the const string value goes with a broadcast, so a sender
/// and a listener meet whenever they use the same string, whichever class holds it. Changing a
/// value changes which listeners hear a message, so every sender and listener must change together.
/// Some keys carry arguments: STORE_AREA_ACTOR sends an ActorLevelData, ADD_MISSION_DATA a
/// MissionSetList and OBJECT_TOUCHED a GameObject and hit point, while GENERATE_NEW_AREA and
/// SET_CAMERA_POSITION carry none.
/// </summary>
public class AchievementMessage
{
	public const string SHOW_ACHIEVEMENTS = "SHOW_ACHIEVEMENTS";
	public const string AWARD_ACHIEVEMENT = "AWARD_ACHIEVEMENT";
	public const string SHOW_ACHIEVEMENT_LEADERBOARD = "SHOW_ACHIEVEMENT_LEADERBOARD";
}

public class AreaMessage
{
	public const string FIRST_AREA_CREATED = "FIRST_AREA_CREATED";
	/// <summary>
	/// TouchManager turns touch input off on MOVE_TO_NEW_AREA and back on at DRAW_NEW_AREA, so
	/// touches are ignored while the game moves between areas.
	/// </summary>
	public const string MOVE_TO_NEW_AREA = "MOVE_TO_NEW_AREA";
	public const string DRAW_NEW_AREA = "DRAW_NEW_AREA";
	public const string CLEAN_UP_AREA = "CLEAN_UP_AREA";
	public const string COIN_AREA = "COIN_AREA";
	public const string SIEGE_AREA = "SIEGE_AREA";
	public const string SIEGE_AREA_COMPLETE = "SIEGE_AREA_COMPLETE";

	public const string FINISH_INTRO_AREA = "FINISH_INTRO_AREA";
	public const string FINISH_COIN_AREA = "FINISH_COIN_AREA";
	public const string FINISH_TUTORIAL_AREA = "FINISH_TUTORIAL_AREA";

	/// <summary>
	/// GenerateRandomAreaMediator sends STORE_ALL_AREA_INFO with no arguments, and only after it
	/// has filled the area model with its areas, intro, siege and tutorial areas, siege interval
	/// and ground template names.
	/// </summary>
	public const string STORE_ALL_AREA_INFO = "STORE_ALL_AREA_INFO";
	/// <summary>
	/// ActorGeneratorMediator sends this once per placeholder, with an ActorLevelData whose parent
	/// and actor positions are already set.
	/// </summary>
	public const string STORE_AREA_ACTOR = "STORE_AREA_ACTOR";
	public const string STORE_ALL_AREAS_COMPLETE = "STORE_ALL_AREAS_COMPLETE";

	/// <summary>
	/// IntroAreaMediator sends GENERATE_INTRO_AREA from Start with no arguments.
	/// </summary>
	public const string GENERATE_INTRO_AREA = "GENERATE_INTRO_AREA";
	/// <summary>
	/// GenerateAreaInOrderMediator sends GENERATE_NEW_AREA without arguments, right after it sets
	/// the model's output object, areas, order list and start area.
	/// </summary>
	public const string GENERATE_NEW_AREA = "GENERATE_NEW_AREA";
	public const string GENERATE_COIN_AREA = "GENERATE_COIN_AREA";
	public const string POSITION_AREA = "POSITION_AREA";
	public const string CHECK_IF_AREA_COMPLETE = "CHECK_IF_AREA_COMPLETE";
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";

	public const string REDUCE_SCORE_NEEDED_TO_END_AREA = "REDUCE_SCORE_NEEDED_TO_END_AREA";
	public const string AREA_KILLS_UPDATED = "AREA_KILLS_UPDATED";

	public const string GROUND_TEMPLATES_POOLED = "GROUND_TEMPLATES_POOLED";

	/// <summary>
	/// The value here is not the same as the name, and listeners match on the value. Subscribe
	/// through this constant rather than typing a string copied from its name.
	/// </summary>
	public const string ADD_REMOVE_ENVIRONMENT_POWER_UP_BOMB = "ADD_ENVIRONMENT_POWER_UP_BOMB";
}

public class AudioMessage
{
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PLAY_STOPPABLE_AUDIO = "PLAY_STOPPABLE_AUDIO";
	public const string STOP_AUDIO = "STOP_AUDIO";
	public const string PLAY_GAME_MUSIC = "PLAY_GAME_MUSIC";
	public const string PLAY_COIN_RUSH_MUSIC = "PLAY_COIN_RUSH_MUSIC";
	public const string STOP_COIN_RUSH_MUSIC = "STOP_COIN_RUSH_MUSIC";
	public const string FADE_IN_GAME_MUSIC = "FADE_IN_GAME_MUSIC";
	public const string PAUSE_GAME_MUSIC = "PAUSE_GAME_MUSIC";
	public const string PLAY_MENU_MUSIC = "PLAY_MENU_MUSIC";
	public const string PAUSE_MENU_MUSIC = "PAUSE_MENU_MUSIC";
	public const string STOP_MENU_MUSIC = "STOP_MENU_MUSIC";
	public const string MUTE_MUSIC = "MUTE_MUSIC";
	public const string MUTE_SOUND_EFFECTS = "MUTE_SOUND_EFFECTS";
}

public class CharacterSelectMessages
{
	public const string PURCHASE_CHARACTER = "PURCHASE_CHARACTER";
	public const string FACEBOOK_LIKE_CHARACTER = "FACEBOOK_LIKE_CHARACTER";
}

public class CutlassSelectMessages
{
	public const string PURCHASE_CUTLASS = "PURCHASE_CUTLASS";
}

public class EffectsMessage
{
	public const string PLAY_EFFECT = "PLAY_EFFECT";
	public const string PLAY_EFFECT_ROTATION = "PLAY_EFFECT_ROTATION";
	public const string PLAY_MOVING_EFFECT = "PLAY_MOVING_EFFECT";

	public const string PLAY_LOOPING_EFFECT = "PLAY_LOOPING_EFFECT";
	public const string PLAY_LOOPING_EFFECT_ON_PLAYER = "PLAY_LOOPING_EFFECT_ON_PLAYER";
	public const string STOP_LOOPING_EFFECT = "STOP_LOOPING_EFFECT";
}

public class ExitMessage
{
	/// <summary>
	/// ExitMediator sends EXIT_RESET with no arguments once the exit model holds its new goals.
	/// </summary>
	public const string EXIT_RESET = "EXIT_RESET";
	public const string EXIT_TRIGGER = "EXIT_TRIGGER";
	public const string EXIT_END = "EXIT_END";
	public const string EXIT_PHASE = "EXIT_PHASE";
}

public class LeaderBoardMessage
{
	public const string LEADERBOARD_LOGIN = "LEADERBOARD_LOGIN";
	public const string ADD_LEADBOARD_SCORE = "ADD_LEADBOARD_SCORE";
	public const string GET_LEADERBOARD = "GET_LEADERBOARD";
	public const string LEADERBOARD_LOADED = "LEADERBOARD_LOADED";

	public const string POST_SCORE_TO_FACEBOOK_WALL = "POST_SCORE_TO_FACEBOOK_WALL";

	public const string DATA_NOT_LOADED = "DATA_NOT_LOADED";
	public const string NOT_LOGGED_IN = "NOT_LOGGED_IN";

	public const string FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE = "FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE";
	public const string PLAYER_WITH_NEXT_HIGHEST_SCORE = "PLAYER_WITH_NEXT_HIGHEST_SCORE";

	public const string HIDE_GAME_LEADERBOARD = "HIDE_GAME_LEADERBOARD";

	public const string GAME_LEADERBOARD_SCORE_DIFFERENCE = "GAME_LEADERBOARD_SCORE_DIFFERENCE";
}

/// <summary>
/// Messages mixes keys from many features; the short comments inside it only group the keys.
/// </summary>
public class Messages
{
	public const string BACK_BUTTON = "BACK_BUTTON";
	public const string BACK_BUTTON_ALERT = "BACK_BUTTON_ALERT";
	public const string CLOSE_POP_UP = "CLOSE_POP_UP";

	public const string BUILD_OBJECT_POOL = "BUILD_OBJECT_POOL";

	public const string PAUSE_GAME = "PAUSE_GAME";
	public const string START_COUNTDOWN = "START_COUNTDOWN";
	public const string RESUME_GAME = "RESUME_GAME";
	public const string APPLICATION_PAUSE_RESUME = "APPLICATION_PAUSE_RESUME";

	public const string SCENE_CHANGE = "SCENE_CHANGE";
	public const string SET_CURRENT_SCREEN = "SET_CURRENT_SCREEN";

	/// <summary>
	/// CameraMediator sends this without arguments, right after it gives the camera model its line
	/// manager camera.
	/// </summary>
	public const string SET_CAMERA_POSITION = "SET_CAMERA_POSITION";

	public const string OBJECT_DESTROYED = "OBJECT_DESTROYED";

	// Touch Manager
	public const string OBJECT_TOUCHED = "TOUCHED";
	/// <summary>
	/// TouchManager sends OBJECT_TOUCHED, whose value is just TOUCHED, each tick the first touch's
	/// ray hits a collider, passing the hit GameObject and world point. It sends TOUCH_ENDED with
	/// no arguments when that touch reaches its Ended phase. Both are sent only while touch is
	/// allowed and the game is not paused.
	/// </summary>
	public const string TOUCH_ENDED = "TOUCH_ENDED";

	// Projectile Manager
	public const string PROJECTILE_HIT = "PROJECTILE_HIT";
	/// <summary>
	/// The value differs from the name on this line and the next, so senders and listeners have to
	/// go through the constants.
	/// </summary>
	public const string EXPLODING_HIT = "BOMB_PROJECTILE_HIT";
	public const string AREA_SKIP_REMOVE_ALL_ACTORS = "PROJECTILE_HIT_ALL_ACTORS";
	public const string PLAYER_PROJECTILE_HIT = "PLAYER_PROJECTILE_HIT";

	// Coin Manager
	public const string COIN_TO_CREATE = "COIN_TO_CREATE";
	public const string COIN_ADDED = "COIN_ADDED";
	public const string COIN_DESTROYED = "COIN_DESTROYED";
	public const string COIN_COLLECTED = "COIN_COLLECTED";
	public const string COINS_UPDATE = "COINS_UPDATE";

	// CoinGenerator
	public const string CREATE_COIN = "CREATE_COIN";
	public const string FILL_GRID_WITH_COINS = "FILL_GRID_WITH_COINS";
	public const string INCREASE_COIN_AMOUNT = "INCREASE_COIN_AMOUNT";

	public const string PREMIUM_CURRENCY_UPDATE = "PREMIUM_CURRENCY_UPDATE";

	// Score
	public const string ADD_SCORE = "ADD_SCORE";
	public const string CALCULATE_SCORE = "CALCULATE_SCORE";
	public const string SCORE_UPDATE = "SCORE_UPDATE";
	public const string BEST_SCORE_UPDATE = "BEST_SCORE_UPDATE";

	// Game state
	public const string GAME_OVER_HIT = "GAME_OVER_HIT";
	/// <summary>
	/// GAME_OVER_HIT, above, carries a GameOverReason and CONTINUE_GAME carries an
	/// InternalPaymentDetails. TouchManager subscribes with exactly those argument types to stop
	/// and restart touch input.
	/// </summary>
	public const string CONTINUE_GAME = "CONTINUE_GAME";
	public const string END_GAME = "END_GAME";

	// Level up
	public const string CHECK_LEVEL_UP_REWARD = "CHECK_LEVEL_UP_REWARD";

	// Double Coins
	public const string DOUBLE_COINS_UPDATE = "DOUBLE_COINS_UPDATE";

	// Actor Manager
	public const string CREATE_ACTOR = "CREATE_ACTOR";
	public const string ADD_ACTOR = "ADD_ACTOR";
	public const string ACTOR_ADDED = "ACTOR_ADDED";
	public const string REMOVE_ALL_ACTORS = "REMOVE_ALL_ACTORS";
	public const string ACTOR_TARGETED = "ACTOR_TARGETED";
	public const string ACTOR_TYPE_DESTROYED = "ACTOR_TYPE_DESTROYED";
	public const string ACTOR_OBJECT_DESTROYED = "ACTOR_OBJECT_DESTROYED";

	// Enemy Manager
	public const string ADD_ENEMY_PROJECTILE = "ADD_ENEMY_PROJECTILE";
	public const string ENEMY_PROJECTILE_HIT_PLAYER = "ENEMY_PROJECTILE_HIT_PLAYER";
	public const string ENEMY_PROJECTILE_DESTROYED = "ENEMY_PROJECTILE_DESTROYED";
	public const string DESTROY_ALL_ENEMY_PROJECTILES = "DESTROY_ALL_ENEMY_PROJECTILES";
	public const string DESTROY_NEARBY_PROJECTILES = "DESTROY_NEARBY_PROJECTILES";
	public const string ENEMY_BLOCKED_HIT = "ENEMY_BLOCKED_HIT";
	public const string ENEMY_DESTROYED = "ENEMY_DESTROYED";

	// Player
	public const string CREATE_PLAYER = "CREATE_PLAYER";
	public const string PLAYER_CREATED = "PLAYER_CREATED";
	public const string UPDATE_PLAYER_CUTLASS = "UPDATE_PLAYER_CUTLASS";

	public const string MOVE_PLAYER = "MOVE_PLAYER";
	public const string PLAYER_LOOK_AT = "PLAYER_LOOK_AT";
	public const string PLAYER_LOOK_AT_PROJECTILE = "PLAYER_LOOK_AT_PROJECTILE";

	public const string PLAY_CHARACTER_ANIMATION = "PLAY_CHARACTER_ANIMATION";
	public const string PLAYER_ANIMATION = "PLAYER_ANIMATION";

	public const string PLAYER_FINISH_MOVEMENT = "PLAYER_FINISH_MOVEMENT";

	// Countdown
	public const string START_GAME_COUNTDOWN = "START_GAME_COUNTDOWN";

	// Combo Text
	public const string COMBO_COUNT = "COMBO_COUNT";
	public const string SUCCESSFUL_COMBO = "SUCCESSFUL_COMBO";

	public const string INCREASE_DIFFICULTY = "INCREASE_DIFFICULTY";

	// Quit Game
	public const string APPLICATION_QUIT = "APPLICATION_QUIT";
	public const string APPLICATION_PAUSE = "APPLICATION_PAUSE";
}

public class MissionMessages
{
	/// <summary>
	/// MissionMediator sends ADD_MISSION_DATA once from Start with the MissionSetList set on it.
	/// </summary>
	public const string ADD_MISSION_DATA = "ADD_MISSION_DATA";
	public const string MISSION_DATA_SET = "MISSION_DATA_SET";
	public const string CHECK_MISSION_GOAL_PROGRESS = "CHECK_MISSION_GOAL_PROGRESS";
	public const string MISSION_GOAL_COMPLETE = "MISSION_GOAL_COMPLETE";
	public const string MISSION_COMPLETE = "MISSION_COMPLETE";
	public const string MISSION_GOAL_DATA = "MISSION_GOAL_DATA";
	public const string MISSION_GOAL_DATA_HAS_BEEN_SET = "MISSION_GOAL_DATA_HAS_BEEN_SET";
}

public class PaymentMessage
{
	public const string MAKE_PAYMENT = "MAKE_PAYMENT";

	// Payment Failure.
	public const string PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY";
	public const string PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY";
	public const string PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS = "PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS";
	public const string PAYMENT_FAIL_EXTERNAL = "PAYMENT_FAIL_EXTERNAL";

	// Payment External Purchasing.
	public const string EXTERNAL_BUY_CURRENCY = "EXTERNAL_BUY_CURRENCY";
	public const string EXTERNAL_GET_ITEMS_FOR_SALE = "EXTERNAL_GET_ITEMS_FOR_SALE";
	public const string EXTERNAL_SET_STORE_ITEMS = "EXTERNAL_SET_STORE_ITEMS";
	public const string EXTERNAL_STORE_ITEMS_ADDED = "EXTERNAL_STORE_ITEMS_ADDED";

	public const string EXTERNAL_ITEM_PURCHASED = "EXTERNAL_ITEM_PURCHASED";
	public const string EXTERNAL_STORE_ITEMS_FAIL = "EXTERNAL_STORE_ITEMS_FAIL";
	public const string PURCHASE_ALERT_CLOSED = "PURCHASE_ALERT_CLOSED";

	public const string SILENT_RESTORE = "SILENT_RESTORE";

	// After Payment Events.
	public const string POWER_UP_UPGRADE_PURCHASED = "POWER_UP_UPGRADE_PURCHASED";
	public const string POWER_UP_SINGLE_USE_PURCHASED = "POWER_UP_SINGLE_USE_PURCHASED";

	public const string MISSION_SKIP = "MISSION_SKIP";

	public const string CURRENCY_BROUGHT = "CURRENCY_BROUGHT";

	public const string CHARACTER_UNLOCKED = "CHARACTER_UNLOCKED";
	public const string CUTLASS_UNLOCKED = "CUTLASS_UNLOCKED";
}
