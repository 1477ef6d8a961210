/// <summary>
/// Message keys read by the player, payment and power-up purchase code. Each value is the string
/// its listeners and broadcasters use.
/// </summary>
public class MessengerEvents
{
	/// <summary>
	/// Sent with an AllowDropCoins argument; it restarts the exit count at zero and pools every
	/// enemy projectile still in play without scoring it.
	/// </summary>
	public const string CLEAN_UP_AREA = "CLEAN_UP_AREA";
	public const string CREATE_PLAYER = "CREATE_PLAYER";
	public const string CUTLASS_BODY = "CUTLASS_BODY";
	public const string CUTLASS_HAND = "CUTLASS_HAND";
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";
	public const string GENERATE_INTRO_AREA = "GENERATE_INTRO_AREA";
	public const string MAKE_PAYMENT = "MAKE_PAYMENT";
	public const string MOVE_PLAYER = "MOVE_PLAYER";
	/// <summary>
	/// PLAYER_ANIMATION has this same value in ConstantMessages, EventType and Events as well, so
	/// all four name one message.
	/// </summary>
	public const string PLAYER_ANIMATION = "PLAYER_ANIMATION";
	public const string PLAYER_CREATED = "PLAYER_CREATED";
	public const string PLAYER_FINISH_MOVEMENT = "PLAYER_FINISH_MOVEMENT";
	public const string PLAYER_LOOK_AT = "PLAYER_LOOK_AT";
	/// <summary>
	/// Carries the point where an enemy projectile was touched, and is sent just before that
	/// projectile is destroyed.
	/// </summary>
	public const string PLAYER_LOOK_AT_PROJECTILE = "PLAYER_LOOK_AT_PROJECTILE";
	/// <summary>
	/// The same PLAY_AUDIO string is defined in all five key classes, so any of them names one
	/// message.
	/// </summary>
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PLAY_CHARACTER_ANIMATION = "PLAY_CHARACTER_ANIMATION";
	public const string PLAY_EFFECT = "PLAY_EFFECT";
	public const string PLAY_LOOPING_EFFECT_ON_PLAYER = "PLAY_LOOPING_EFFECT_ON_PLAYER";
	public const string POWER_UP_SINGLE_USE_INCREASE = "POWER_UP_SINGLE_USE_INCREASE";
	public const string POWER_UP_SINGLE_USE_PURCHASED = "POWER_UP_SINGLE_USE_PURCHASED";
	public const string POWER_UP_UPGRADE = "POWER_UP_UPGRADE";
	public const string POWER_UP_UPGRADE_PURCHASED = "POWER_UP_UPGRADE_PURCHASED";
	public const string STOP_LOOPING_EFFECT = "STOP_LOOPING_EFFECT";
	public const string UPDATE_CUTLASS = "UPDATE_CUTLASS";
	public const string UPDATE_PLAYER_CUTLASS = "UPDATE_PLAYER_CUTLASS";
}
