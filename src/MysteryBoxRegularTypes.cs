/// <summary>
/// Regular mystery box prizes, followed by MysteryBoxType, which names the regular, premium and
/// grand-prize tiers.
/// </summary>
public enum MysteryBoxRegularType
{
	CharacterTokenCutlass,
	CharacterTokenBamboo,
	CutlassPowerUp2,
	CutlassPowerUp3,
	CutlassPowerUp4,
	CutlassPowerUp5,
	Coins250,
	Coins500,
	Coins1000,
	Coins1500,
}

public enum MysteryBoxType
{
	regular,
	premium,
	grandPrize,
}
