/// <summary>
/// Tokens that unlock a pirate or a cutlass. The names are the store keys of their counts.
/// </summary>
public enum UnlockToken
{
	None,
	BambooToken,
	CutlassToken,
}
