/// <summary>
/// Identifies items sold through the external store, plus the Restore and Null members.
/// </summary>
public enum ExternalStoreItemID
{	
	DoubleCoins,
	PileOfRubies,
	CrownOfRubies,
	PurseOfRubies,
	CartOfRubies,
	VaultOfRubies,

	BagOfCoins,
	ChaliceOfCoins,
	ChestOfCoins,

	Restore,

	Null
}
