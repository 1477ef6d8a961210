/// <summary>
/// Message keys read by the power-up commands. Each value is the string its listeners and
/// broadcasters use.
/// </summary>
public class ConstantMessages
{
	/// <summary>
	/// Each value is its own name, so a key sent under a literal and one sent under this constant
	/// are the same message. The shown listeners and broadcasters pass literals, so a value changed
	/// only here would no longer match them.
	/// </summary>
	public const string ADD_ENVIRONMENT_POWER_UP_BOMB = "ADD_ENVIRONMENT_POWER_UP_BOMB";
	public const string COIN_AREA = "COIN_AREA";
	public const string CUTLASS_BODY = "CUTLASS_BODY";
	public const string CUTLASS_HAND = "CUTLASS_HAND";
	/// <summary>
	/// EnemyProjectileController listens for this with no arguments and destroys every active
	/// projectile still in its model, each counting as destroyed rather than just pooled.
	/// </summary>
	public const string DESTROY_ALL_ENEMY_PROJECTILES = "DESTROY_ALL_ENEMY_PROJECTILES";
	public const string DRAW_NEW_AREA = "DRAW_NEW_AREA";
	/// <summary>
	/// END_AREA_MOVEMENT has this same value in EventType, Events and MessengerEvents, so all of
	/// them name one message.
	/// </summary>
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";
	public const string FINISH_COIN_AREA = "FINISH_COIN_AREA";
	public const string GENERATE_NEW_AREA = "GENERATE_NEW_AREA";
	public const string HIDE_PISTOL = "HIDE_PISTOL";
	public const string MULTIPLIER_UPDATE = "MULTIPLIER_UPDATE";
	/// <summary>
	/// Sent with a PlayerAnimation argument, as the bomb does with GameSlash when the hammer
	/// smashes it.
	/// </summary>
	public const string PLAYER_ANIMATION = "PLAYER_ANIMATION";
	public const string PLAYER_LOOK_AT = "PLAYER_LOOK_AT";
	/// <summary>
	/// Sent with an AudioType argument, such as RockHammerHit or LavaTouch from the bombs.
	/// </summary>
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PLAY_COIN_RUSH_MUSIC = "PLAY_COIN_RUSH_MUSIC";
	public const string PLAY_LOOPING_EFFECT_ON_PLAYER = "PLAY_LOOPING_EFFECT_ON_PLAYER";
	public const string POWER_UP_ACTIVATE = "POWER_UP_ACTIVATE";
	public const string POWER_UP_COIN_AREA = "POWER_UP_COIN_AREA";
	public const string POWER_UP_COIN_MAGNET = "POWER_UP_COIN_MAGNET";
	public const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED";
	public const string POWER_UP_CUTLAS = "POWER_UP_CUTLAS";
	public const string POWER_UP_DEACTIVATE = "POWER_UP_DEACTIVATE";
	/// <summary>
	/// While this power-up is in use, a touched bomb is smashed and scored as destroyed instead of
	/// ending the game.
	/// </summary>
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = "POWER_UP_DESTROY_BOMB_AND_SHIELD";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = "POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = "POWER_UP_DESTROY_BOMB_AND_SHIELD_START";
	public const string POWER_UP_ENDING_SOON = "POWER_UP_ENDING_SOON";
	public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = "POWER_UP_ENEMIES_DIE_ON_ONE_HIT";
	public const string POWER_UP_MULTIPLIER = "POWER_UP_MULTIPLIER";
	public const string POWER_UP_MYSTERY_BOX = "POWER_UP_MYSTERY_BOX";
	public const string POWER_UP_PLAYER_PROJECTILE_BOMB = "POWER_UP_PLAYER_PROJECTILE_BOMB";
	public const string POWER_UP_RUBY = "POWER_UP_RUBY";
	public const string POWER_UP_SINGLE_USE_AREA_SKIP = "POWER_UP_SINGLE_USE_AREA_SKIP";
	public const string POWER_UP_SINGLE_USE_CUTLASS = "POWER_UP_SINGLE_USE_CUTLASS";
	public const string POWER_UP_SINGLE_USE_INCREASE = "POWER_UP_SINGLE_USE_INCREASE";
	public const string POWER_UP_SINGLE_USE_SCORE_BONUS = "POWER_UP_SINGLE_USE_SCORE_BONUS";
	public const string POWER_UP_UPGRADE = "POWER_UP_UPGRADE";
	public const string POWER_UP_UPGRADE_UPDATED = "POWER_UP_UPGRADE_UPDATED";
	public const string PROJECTILE_HIT_ALL_ACTORS = "PROJECTILE_HIT_ALL_ACTORS";
	public const string SHOW_PISTOL = "SHOW_PISTOL";
	public const string STOP_COIN_RUSH_MUSIC = "STOP_COIN_RUSH_MUSIC";
	public const string STOP_LOOPING_EFFECT = "STOP_LOOPING_EFFECT";
	public const string TOUCH_ENDED = "TOUCH_ENDED";
	public const string UPDATE_PLAYER_CUTLASS = "UPDATE_PLAYER_CUTLASS";
}
