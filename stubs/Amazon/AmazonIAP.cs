// Stands in for Amazon's in-app purchasing plugin (AmazonIAP, AmazonIAPManager, AmazonItem,
// AmazonReceipt). It answers unpaid: no store user, every item unavailable, every purchase failed
// through purchaseFailedEvent. Only a test's own call to AmazonIAP.TestAnswerPaid puts items up for
// sale for a store user; their purchases then succeed with a receipt that ReceiptValidationServer
// (started by that call) accepts.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AmazonIAP
{
	private static List<AmazonItem> forSale = new List<AmazonItem>();
	private static string userId;

	/// <summary>
	/// Test switch, for tests only (nothing in the game or host calls it): a store user is signed in
	/// and these items are for sale, their purchases succeeding; their receipts go to the stand-in
	/// receipt server. No items: unpaid again.
	/// </summary>
	public static void TestAnswerPaid(params AmazonItem[] items)
	{
		forSale = new List<AmazonItem>(items);
		userId = items.Length > 0 ? "testUser" + Guid.NewGuid().ToString("N") : null;
		if(items.Length > 0)
			ReceiptValidationServer.Start();
	}

	public static void initiateItemDataRequest(string[] skus)
	{
		List<AmazonItem> available = forSale.FindAll(i => Array.IndexOf(skus, i.sku) >= 0);
		List<string> unavailable = new List<string>(skus);
		unavailable.RemoveAll(s => available.Exists(i => i.sku == s));
		Debug.Log("AmazonIAP: " + available.Count + " of " + skus.Length + " items for sale");
		AmazonIAPManager.itemDataRequestFinished(unavailable, available);
	}

	public static void initiateGetUserIdRequest()
	{
		if(userId == null)
			Debug.Log("AmazonIAP: no store user signed in");
		else
			AmazonIAPManager.onGetUserIdResponse(userId);
	}

	public static void initiatePurchaseRequest(string sku)
	{
		if(userId == null || !forSale.Exists(i => i.sku == sku))
		{
			Debug.Log("AmazonIAP: purchase of " + sku + " failed: not for sale");
			AmazonIAPManager.purchaseFailed("Purchase failed: " + sku + " is not for sale");
			return;
		}
		AmazonReceipt receipt = new AmazonReceipt();
		receipt.sku = sku;
		receipt.token = ReceiptValidationServer.Sign("amazon;" + sku + ";" + userId);
		Debug.Log("AmazonIAP: purchased " + sku);
		AmazonIAPManager.purchaseSuccessful(receipt);
	}
}

public static class AmazonIAPManager
{
	public static event Action<List<string>, List<AmazonItem>> itemDataRequestFinishedEvent;
	public static event Action itemDataRequestFailedEvent;
	public static event Action<AmazonReceipt> purchaseSuccessfulEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action purchaseUpdatesRequestFailedEvent;
	public static event Action<string> onGetUserIdResponseEvent;
	public static event Action<List<string>, List<AmazonReceipt>> purchaseUpdatesRequestSuccessfulEvent;

	internal static void itemDataRequestFinished(List<string> unavailableSkus, List<AmazonItem> availableItems)
	{
		if(itemDataRequestFinishedEvent != null)
			itemDataRequestFinishedEvent(unavailableSkus, availableItems);
	}

	internal static void onGetUserIdResponse(string userId)
	{
		if(onGetUserIdResponseEvent != null)
			onGetUserIdResponseEvent(userId);
	}

	internal static void purchaseSuccessful(AmazonReceipt receipt)
	{
		if(purchaseSuccessfulEvent != null)
			purchaseSuccessfulEvent(receipt);
	}

	internal static void purchaseFailed(string reason)
	{
		if(purchaseFailedEvent != null)
			purchaseFailedEvent(reason);
	}
}

public class AmazonItem
{
	public string sku;
	public string title;
	public string price;
	public string description;
}

public class AmazonReceipt
{
	public string sku;
	public string token;
}
