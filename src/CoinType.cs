/// <summary>
/// Coin size options: small or large, with no other sizes.
/// </summary>
public enum CoinType
{
	Small,
	Large,
}
