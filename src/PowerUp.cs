/// <summary>
/// Upgradeable power-ups, each paired with a PowerUpUpgrade grade in IPermanentDataService.
/// </summary>
public enum PowerUp
{
	Cutlas,
	Multiplier,
	DestoryBombsAndShields,
	EnemiesDieOnOneHit,
	PlayerProjectileBomb,
	CoinMagnet,
	CoinArea,
}
