/// <summary>
/// Message keys for the power-up flow: granting and collecting power-ups, naming each power-up
/// kind, and its active lifetime (activate, icon, length, time update, ending soon, deactivate).
/// Further keys cover permanent upgrades, single-use stock, and start or finish events for the
/// cutlass and bomb-and-shield effects. Most values equal their constant names, but
/// POWER_UP_CUTLASS holds "POWER_UP_CUTLAS" and POWER_UP_TIME_TAKEN holds "POWER_UP_TIME_UPDATE",
/// so anything matching raw strings must use those values. Changing a value changes the key on both
/// sides only where code refers to the constant rather than to a literal.
/// </summary>
public class PowerUpMessage
{
    public const string ADD_POWER_UP = "ADD_POWER_UP";
    public const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED";
    public const string POWER_UP_CUTLASS = "POWER_UP_CUTLAS";
    public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = "POWER_UP_ENEMIES_DIE_ON_ONE_HIT";
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = "POWER_UP_DESTROY_BOMB_AND_SHIELD";
    public const string POWER_UP_COIN_AREA = "POWER_UP_COIN_AREA";
    public const string POWER_UP_COIN_MAGNET = "POWER_UP_COIN_MAGNET";
    public const string POWER_UP_MYSTERY_BOX = "POWER_UP_MYSTERY_BOX";
    public const string POWER_UP_RUBY = "POWER_UP_RUBY";
    public const string POWER_UP_MULTIPLIER = "POWER_UP_MULTIPLIER";
    public const string POWER_UP_PLAYER_PROJECTILE_BOMB = "POWER_UP_PLAYER_PROJECTILE_BOMB";

    public const string POWER_UP_ACTIVATE = "POWER_UP_ACTIVATE";
    public const string POWER_UP_ICON = "POWER_UP_ICON";
    public const string POWER_UP_LENGTH = "POWER_UP_LENGTH";
    public const string POWER_UP_TIME_TAKEN = "POWER_UP_TIME_UPDATE";
    public const string POWER_UP_DEACTIVATE = "POWER_UP_DEACTIVATE";
    public const string POWER_UP_ENDING_SOON = "POWER_UP_ENDING_SOON";

    public const string POWER_UP_UPGRADE = "POWER_UP_UPGRADE";
    public const string POWER_UP_UPGRADE_UPDATED = "POWER_UP_UPGRADE_UPDATED";

    public const string POWER_UP_SINGLE_USE_INCREASE = "POWER_UP_SINGLE_USE_INCREASE";
    public const string POWER_UP_SINGLE_USE_UPDATED = "POWER_UP_SINGLE_USE_UPDATED";
    public const string POWER_UP_SINGLE_USE_CUTLASS = "POWER_UP_SINGLE_USE_CUTLASS";
    public const string POWER_UP_SINGLE_USE_AREA_SKIP = "POWER_UP_SINGLE_USE_AREA_SKIP";
    public const string POWER_UP_SINGLE_USE_SCORE_BONUS = "POWER_UP_SINGLE_USE_SCORE_BONUS";

    public const string POWER_UP_CUTLASS_FINISH = "POWER_UP_CUTLASS_FINISH";
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = "POWER_UP_DESTROY_BOMB_AND_SHIELD_START";
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = "POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH";
}
