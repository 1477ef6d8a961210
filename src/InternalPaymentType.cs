/// <summary>
/// Kinds of payment, ranging from soft currency to unlock tokens.
/// </summary>
public enum InternalPaymentType
{
	SoftCurrency,
	PremiumCurrency,
	RealCurrency,	
	UnlockToken,
	Other,
}
