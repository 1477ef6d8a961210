/// <summary>
/// Holds one store purchase record, with all six fields kept as strings.
/// </summary>
public struct AmazonPurchaseData 
{
	public string orderId, packageName, productId, purchaseTime, purchaseState, purchaseToken;
}
