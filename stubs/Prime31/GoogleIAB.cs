// Stands in for Prime31's Google Play in-app billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo). It answers unpaid: billing is unavailable, so the inventory query fails through
// queryInventoryFailedEvent, no product is for sale and every purchase fails through
// purchaseFailedEvent. Only a test's own call to GoogleIAB.TestAnswerPaid puts products up for sale;
// their purchases then succeed with a receipt that ReceiptValidationServer (started by that call) accepts.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public static class GoogleIAB
{
	private static List<GoogleSkuInfo> forSale = new List<GoogleSkuInfo>();
	private static List<GooglePurchase> owned = new List<GooglePurchase>();

	/// <summary>
	/// Test switch, for tests only (nothing in the game or host calls it): puts these products up for
	/// sale, their purchases succeed, and nothing is owned yet; their receipts go to the stand-in
	/// receipt server. No products: unpaid again.
	/// </summary>
	public static void TestAnswerPaid(params GoogleSkuInfo[] products)
	{
		forSale = new List<GoogleSkuInfo>(products);
		owned.Clear();
		if(products.Length > 0)
			ReceiptValidationServer.Start();
	}

	public static void init(string publicKey)
	{
		Debug.Log("GoogleIAB: billing started");
	}

	public static void queryInventory(string[] skus)
	{
		if(forSale.Count == 0)
		{
			Debug.Log("GoogleIAB: inventory query failed: billing unavailable");
			GoogleIABManager.queryInventoryFailed("Billing unavailable");
			return;
		}
		List<GoogleSkuInfo> found = forSale.FindAll(p => Array.IndexOf(skus, p.productId) >= 0);
		Debug.Log("GoogleIAB: " + found.Count + " of " + skus.Length + " products for sale, " + owned.Count + " owned");
		GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(owned), found);
	}

	public static void purchaseProduct(string sku)
	{
		if(!forSale.Exists(p => p.productId == sku))
		{
			Debug.Log("GoogleIAB: purchase of " + sku + " failed: not for sale");
			GoogleIABManager.purchaseFailed("Item unavailable: " + sku);
			return;
		}
		GooglePurchase purchase = new GooglePurchase();
		purchase.productId = sku;
		purchase.originalJson = JsonConvert.SerializeObject(new Dictionary<string, string> {
			{ "orderId", Guid.NewGuid().ToString("N") },
			{ "productId", sku },
			{ "purchaseTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString() },
			{ "purchaseState", "0" },
			{ "purchaseToken", Guid.NewGuid().ToString("N") }
		});
		purchase.signature = ReceiptValidationServer.Sign(purchase.originalJson);
		owned.Add(purchase);
		Debug.Log("GoogleIAB: purchased " + sku);
		GoogleIABManager.purchaseCompleteAwaitingVerification(purchase.originalJson, purchase.signature);
	}

	public static void consumeProduct(string sku)
	{
		owned.RemoveAll(p => p.productId == sku);
		Debug.Log("GoogleIAB: consumed " + sku);
	}
}

public static class GoogleIABManager
{
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void queryInventoryFailed(string error)
	{
		if(queryInventoryFailedEvent != null)
			queryInventoryFailedEvent(error);
	}

	internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if(queryInventorySucceededEvent != null)
			queryInventorySucceededEvent(purchases, skus);
	}

	internal static void purchaseCompleteAwaitingVerification(string purchaseData, string signature)
	{
		if(purchaseCompleteAwaitingVerificationEvent != null)
			purchaseCompleteAwaitingVerificationEvent(purchaseData, signature);
	}

	internal static void purchaseFailed(string error)
	{
		if(purchaseFailedEvent != null)
			purchaseFailedEvent(error);
	}
}

public class GooglePurchase
{
	public string productId;
	public string originalJson;
	public string signature;
}

public class GoogleSkuInfo
{
	public string productId;
	public string title;
	public string price;
	public string description;

	public override string ToString()
	{
		return productId + ": " + title + ", " + price + ", " + description;
	}
}
