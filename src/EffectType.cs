/// <summary>
/// Lists the visual effects an EffectDetails request can name, covering hits, explosions, smoke,
/// pick-ups, power-ups and impacts, with separate left and right variants for coconut and banana
/// explosions.
/// </summary>
public enum EffectType
{
	BarrelHit,
	BombPowerUpExplosion,
	SmokeTrail,
	EnemyHit,
	EnemyDisappear,
	EnemyMageChangePosition,
    ExplodingBarrel,
    CoinPickUpEffect,
    RockHitEffect,
    StaticDoubleHitEffect,
    TikiChangePoofEffect,
    ComboFirework,
    ProjectileTornado,
    PowerUpEffect,
    CannonSmoke,
    CactusHit,
    TikiTotemSpikeHit,
    PlayerCharacterCutlassSlash,
    CoconutExplodeLeft,
    CoconutExplodeRight,
    BananaExplodingLeft,
    BananaExplodingRight,
    OneHitExplode,
    EnemyProjectileHit,
    AreaSkipEffect,
}
