/// <summary>
/// In-game power-up kinds, with None first and Any last.
/// </summary>
public enum InGamePowerUpType
{
	None,
	Cutlass,
	MysteryBox,
	Ruby,
	CoinMagnet,
	Mulitplier,
	DestroyBombAndShield,
	EnemiesDieOnOneHit,
	CoinAreas,
	PlayerProjectileBomb,

	Any,
}
