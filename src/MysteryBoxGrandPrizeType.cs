/// <summary>
/// Grand prize options for a mystery box; only one member exists.
/// </summary>
public enum MysteryBoxGrandPrizeType 
{
	Coins100000,	
}
