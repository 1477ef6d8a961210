/// <summary>
/// Two-valued switch, TRUE or FALSE, for whether coins may drop.
/// </summary>
public enum AllowDropCoins
{
	TRUE,
	FALSE,
}
