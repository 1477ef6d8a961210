/// <summary>
/// Message keys read by the coin, power-up pick-up and shield actors. Each value is the string its
/// listeners and broadcasters use.
/// </summary>
public class EventType
{
	public const string COIN_COLLECTED = "COIN_COLLECTED";
	public const string COIN_DESTROYED = "COIN_DESTROYED";
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";
	/// <summary>
	/// Carries the projectile's GameObject; the listener removes it from the model, returns it to
	/// its pool and then ends the game.
	/// </summary>
	public const string ENEMY_PROJECTILE_HIT_PLAYER = "ENEMY_PROJECTILE_HIT_PLAYER";
	/// <summary>
	/// Sent with a GameOverReason: Bomb from a touched bomb, Projectile from a projectile that
	/// reached the player.
	/// </summary>
	public const string GAME_OVER_HIT = "GAME_OVER_HIT";
	public const string INCREASE_COIN_AMOUNT = "INCREASE_COIN_AMOUNT";
	public const string PLAYER_ANIMATION = "PLAYER_ANIMATION";
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PLAY_EFFECT = "PLAY_EFFECT";
	public const string PLAY_STOPPABLE_AUDIO = "PLAY_STOPPABLE_AUDIO";
	public const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = "POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = "POWER_UP_DESTROY_BOMB_AND_SHIELD_START";
	/// <summary>
	/// Sent with no arguments just before a bomb ends the game, so the area needs one kill fewer
	/// once that bomb is gone.
	/// </summary>
	public const string REDUCE_SCORE_NEEDED_TO_END_AREA = "REDUCE_SCORE_NEEDED_TO_END_AREA";
	public const string REMOVE_GAME_OBJECT_FROM_TILE_GRID = "REMOVE_GAME_OBJECT_FROM_TILE_GRID";
	public const string STOP_AUDIO = "STOP_AUDIO";
	public const string TUTORIAL_STEP_NINE_BANANA = "TUTORIAL_STEP_NINE_BANANA";
	public const string TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER = "TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER";
	/// <summary>
	/// In the tutorial, a bomb touched without the power-up sends this and does not end the game.
	/// </summary>
	public const string TUTORIAL_STEP_TEN_LAVA_BOMB = "TUTORIAL_STEP_TEN_LAVA_BOMB";
}
