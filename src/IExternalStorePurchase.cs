/// <summary>
/// Requests product data, buys or restores purchases, and flags whether the product list has
/// loaded.
/// </summary>
public interface IExternalStorePurchase
{
	void RequestProductData( string[] productIdentifiers );
	void PurchaseProduct( string productId );
	void Restore();

	bool productListLoaded{ get; set; }
}
