/// <summary>
/// Mission goals; most of them come in overall and InSession pairs, such as ClearAreas and
/// ClearAreasInSession.
/// </summary>
public enum MissionTypes
{
	ClearAreas,
	ClearAreasInSession,
	ActorType,
	ActorTypeInSession,
	MaxCombo,
	MaxComboInSession,
	CollectCoins,
	CollectCoinsInSession,
	Score,
	ScoreInSession,
    SpendCoins,
    PowerUp,
    PowerUpInSession,
	MysteryBoxPurchased,
}
