/// <summary>
/// Has the same six string fields as AmazonPurchaseData, used for Google Play purchase records.
/// </summary>
public struct GooglePlayPurchaseData 
{
	public string orderId, packageName, productId, purchaseTime, purchaseState, purchaseToken;
}
