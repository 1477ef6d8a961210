/// <summary>
/// Groups seven string constants, one icon name per in-game power-up, so callers share a single
/// spelling of each name.
/// </summary>
public class InGamePowerUpIcons{
    public const string CUTLAS = "Powerup_Cutlass";
    public const string MULTIPLER = "Powerup_X2";
    public const string DESTROY_BOMB_SHIELD = "Powerup_Hammer";
    public const string ENEMIES_DIE_ON_ONE_HIT = "Powerup_One_Hit";
    public const string PLAYER_PROJECTILE_BOMB = "Powerup_Bomb";
    public const string COIN_AREAS = "Powerup_CoinFarmer";
    public const string COIN_MAGNET = "Powerup_CoinMagnet";
}
