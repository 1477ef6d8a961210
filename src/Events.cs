/// <summary>
/// Message keys read by the enemy actors. Each value is the string its listeners and broadcasters
/// use.
/// </summary>
public class Events
{
	public const string ACTOR_ADDED = "ACTOR_ADDED";
	public const string ACTOR_OBJECT_DESTROYED = "ACTOR_OBJECT_DESTROYED";
	public const string ADD_ENEMY_PROJECTILE = "ADD_ENEMY_PROJECTILE";
	public const string COIN_ADDED = "COIN_ADDED";
	public const string CREATE_ACTOR = "CREATE_ACTOR";
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";
	public const string GAME_OVER_HIT = "GAME_OVER_HIT";
	public const string PLAYER_ANIMATION = "PLAYER_ANIMATION";
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW = "REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW";
	public const string STOP_AUDIO = "STOP_AUDIO";
}
