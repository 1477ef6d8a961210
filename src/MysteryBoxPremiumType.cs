/// <summary>
/// Premium mystery box prizes: power-ups, coin amounts or a ruby.
/// </summary>
public enum MysteryBoxPremiumType
{
	ScoreBonusPowerUp,
	AreaSkipPowerUp,
	Coins2000,
	Coins3000,
	Coins4000,
	Coins5000,
	Ruby,
}
