/*
 * Bridges the Amazon in-app purchase plugin to the game's store interface and message bus.
 * OnInject creates the plugin's manager prefab once per process and subscribes to its events.
 * RequestProductData asks for item data and the user id, and the item-data reply is turned into
 * ExternalStoreItem records broadcast as EXTERNAL_SET_STORE_ITEMS. A plugin purchase is not
 * reported straight away: its token, SKU and stored user id are posted to a verification server,
 * and only a reply naming the same SKU broadcasts EXTERNAL_ITEM_PURCHASED. On SCENE_CHANGE most of
 * the plugin handlers are removed again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class AmazonInAppPurchaseAndroid : IoC.IInitialize, IExternalStorePurchase
{
	private const string AMAZON_IAP_MANAGER = "Prefabs/AmazonIAPManager";
	private const string VERIFY_RECEIPT_URL = "https://receipts.example/validateReceipt/android/amazon/validateReceipt/";
	
	[IoC.Inject]
	public IShowAlert alert { private get; set; }

	public bool productListLoaded 
	{
		set 
		{ 
			_productListLoaded = value;
		}
		get { return _productListLoaded; }
	}
	
	/// <summary>
	/// These three fields are static, so they are shared by every instance. The prefab is
	/// instantiated only by the first injection, and later instances see the same user id and
	/// loaded flag.
	/// </summary>
	private static bool iapManagerCreated = false;
	private static string userId;
	private static bool _productListLoaded;
	
	public void OnInject()
	{
		if(!iapManagerCreated) {
			iapManagerCreated = true;
			GameObject iapManager = (GameObject)Resources.Load(AMAZON_IAP_MANAGER);
			GameObject.Instantiate(iapManager);
		}
		// Each injection adds these handlers again. CleanListeners, run on SCENE_CHANGE, removes
		// the item-data, purchase-success, user-id and update-success handlers before the next
		// scene injects a new instance.
		AmazonIAPManager.itemDataRequestFinishedEvent += InventoryRecieved;
		AmazonIAPManager.itemDataRequestFailedEvent += InventoryRecievedFail;
		AmazonIAPManager.purchaseSuccessfulEvent += PurchaseCompleteAwaitingVerification;
		AmazonIAPManager.purchaseFailedEvent += PurchaseFailed;
		AmazonIAPManager.purchaseUpdatesRequestFailedEvent += PurchaseUpdatesRequestFailed;
		AmazonIAPManager.onGetUserIdResponseEvent += SetUserId;
		AmazonIAPManager.purchaseUpdatesRequestSuccessfulEvent += PurchaseUpdatesRequestSuccessful;
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}

	private void SetUserId( string id )
	{
		userId = id;
	}
	
	public void RequestProductData(string[] productIdentifiers)
	{
        AmazonIAP.initiateItemDataRequest(productIdentifiers);
		// The user id arrives later through SetUserId and is sent with each receipt for
		// verification, so this reply needs to have come back before a purchase is verified.
		AmazonIAP.initiateGetUserIdRequest();
	}
	
	/// <summary>
	/// Unavailable SKUs are dropped. Only available items are copied, and the plugin's price string
	/// is kept as the display price.
	/// </summary>
	private void InventoryRecieved(List<string> unavailableSkus, List<AmazonItem> availableItems)
	{
		productListLoaded = true;
		
		List<ExternalStoreItem> items = new List<ExternalStoreItem>();
        foreach(AmazonItem item in availableItems)
		{
			ExternalStoreItem storeItem = new ExternalStoreItem();
			storeItem.productIdentifier = item.sku;
			storeItem.formattedPrice = item.price;
			storeItem.description = item.description;
			storeItem.title = item.title;
			
			items.Add(storeItem);
		}
		
		Messenger.Broadcast("EXTERNAL_SET_STORE_ITEMS", items);
	}
	
	private void InventoryRecievedFail()
    {
        Debug.Log ("failed InventoryRecievedFail");
	}
	
	public void PurchaseProduct(string externalStoreItemID)
	{
		AmazonIAP.initiatePurchaseRequest(externalStoreItemID);
	}
	
	private void PurchaseCompleteAwaitingVerification(AmazonReceipt receipt)
	{
		// The progress dialog opened here stays up until PurchaseComplete or PurchaseFailed hides
		// it.
		String title = Localization.instance.Get("verifyPurchaseTitle");
		String body = Localization.instance.Get("verifyPurchaseBody");
		EtceteraAndroid.showProgressDialog(title, body);
		
		WWWForm form = new WWWForm();
		form.AddField("token", receipt.token);
		form.AddField("sku", receipt.sku);
		form.AddField("userId", userId);
		
		WWW verifyReceiptRequest = new WWW(VERIFY_RECEIPT_URL, form);
		
		// WWW has no callback, so a coroutine waits for the request to finish and then decides
		// success or failure.
		Coroutiner.StartCoroutine(WaitForRequest(verifyReceiptRequest, receipt.sku));
	}
	
	 private IEnumerator WaitForRequest(WWW www, string productId)
 	 {
         yield return www;
 
         if (www.error == null)
         {
             Debug.Log("WWW result!: "+ www.text);
             
			 // The reply is split on semicolons and its first field must equal the purchased SKU.
			 // For SKU coins_100, a reply of coins_100;ok completes the purchase, while any other
			 // first field, or a network error, fails it. A reply with no semicolon is compared
			 // whole.
			 string result = www.text;
             char[] delimiterChar = {';'};
            string[] results = result.Split(delimiterChar);
            if(results[0] == productId) {
				PurchaseComplete(productId);
			}
			else {
				PurchaseFailed(string.Empty);
			}
         }
		 else
		 {
			PurchaseFailed(string.Empty);
		 }
     }
	
	private void PurchaseComplete(string productIdentifier)
	{
		Messenger.Broadcast<string>("EXTERNAL_ITEM_PURCHASED", productIdentifier);
		EtceteraAndroid.hideProgressDialog();
	}
	
	/// <summary>
	/// Both the plugin's purchase-failed event and failed verification lead here, so the progress
	/// dialog is hidden even when none was shown. The user also sees the failure alert and
	/// PAYMENT_FAIL_EXTERNAL is broadcast.
	/// </summary>
	private void PurchaseFailed(string error)
	{
		alert.FailPurchase();
		Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		EtceteraAndroid.hideProgressDialog();
	}
	
	public void Restore() {		
	}
	
	/// <summary>
	/// Only receipts for the DoubleCoins SKU are acted on here; each one found broadcasts
	/// SILENT_RESTORE with that SKU name.
	/// </summary>
	private void PurchaseUpdatesRequestSuccessful(List<string> revokedSkus, List<AmazonReceipt> skus)
	{
		foreach(AmazonReceipt product in skus) {
			if((product.sku == ExternalStoreItemID.DoubleCoins.ToString())) {
				Messenger.Broadcast<string>("SILENT_RESTORE", ExternalStoreItemID.DoubleCoins.ToString() );
			}
		}
	}
	
	private void PurchaseUpdatesRequestFailed() {
		Debug.Log ("PurchaseUpdatesRequestFailed");
	}
	
	
	private void CleanListeners() {
		AmazonIAPManager.itemDataRequestFinishedEvent -= InventoryRecieved;
		AmazonIAPManager.itemDataRequestFailedEvent -= InventoryRecievedFail;
		AmazonIAPManager.purchaseSuccessfulEvent -= PurchaseCompleteAwaitingVerification;
		AmazonIAPManager.onGetUserIdResponseEvent -= SetUserId;
		AmazonIAPManager.purchaseUpdatesRequestSuccessfulEvent -= PurchaseUpdatesRequestSuccessful;
	}
}
