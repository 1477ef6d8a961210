/// <summary>
/// Single-use power-ups whose amounts IPermanentDataService stores.
/// </summary>
public enum PowerUpSingleUse
{
	Cutlas,
	MysteryBox,
	ScoreBonus,
	AreaSkip,
}
