/*
 * Connects the game's store to Google Play billing through the Prime31 plugin. Game item ids are
 * mapped to Play product ids for inventory queries and purchases, and plugin events map the
 * answers back. A purchase awaiting verification shows a progress dialog and posts its data and
 * signature to a receipt server from a coroutine. It is reported as EXTERNAL_ITEM_PURCHASED only
 * after a confirming reply. Results go out as Messenger broadcasts, and the plugin handlers are
 * removed on SCENE_CHANGE.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using IoC;
using Prime31;

public class GoogleInAppPurchaseAndroid : IInitialize, IExternalStorePurchase
{ 
	
	private const string VERIFY_RECEIPT_URL = "https://receipts.example/validateReceipt/android/googleplay/validateReceipt/";
	private const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

	private const string DOUBLE_COINS = "com.tikimonkeys.doublecoins";
	private const string PILE_OF_RUBIES = "com.tikimonkeys.pileofrubies";
	private const string CROWN_OF_RUBIES = "com.tikimonkeys.crownofrubies";
	private const string PURSE_OF_RUBIES = "com.tikimonkeys.purseofrubies";
	private const string CART_OF_RUBIES = "com.tikimonkeys.cartofrubies";
	private const string VAULT_OF_RUBIES = "com.tikimonkeys.vaultofrubies";
	private const string BAG_OF_COINS = "com.tikimonkeys.bagofcoins";
	private const string CHALICE_OF_COINS = "com.tikimonkeys.chaliceofcoins";
	private const string CHEST_OF_COINS = "com.tikimonkeys.chestofcoins";

	[Inject]
	public IShowAlert alert { private get; set; }
	
	/// <summary>
	/// Static, so the loaded state outlives each service instance.
	/// </summary>
	private static bool _productListLoaded = false;	
	public bool productListLoaded { get{ return _productListLoaded; } set{ _productListLoaded = value;}}
	
	public void OnInject()
	{
		GoogleIAB.init(KEY);
		GoogleIABManager.queryInventorySucceededEvent += InventoryRecieved;
		GoogleIABManager.queryInventoryFailedEvent += InventoryFailed;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += PurchaseCompleteAwaitingVerification;
		GoogleIABManager.purchaseFailedEvent += PurchaseFailed;
		// On scene change CleanListeners detaches the plugin handlers, so a later instance's
		// handlers are not doubled up.
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}
	
	/// <summary>
	/// Keeps input order, so index i of productIdentifiers maps to index i of the query list; a
	/// name that is not a known item makes the conversion throw.
	/// </summary>
	public void RequestProductData(string[] productIdentifiers)
	{		
		string[] ids = new string[productIdentifiers.Length];
		for(int i = 0; i < productIdentifiers.Length; i ++)
		{
			string currentId = productIdentifiers[i];
			string convertedId = ConvertExternalStoreItemIDToGoolePlayProductId(currentId);
			ids[i] = convertedId;
		}
		GoogleIAB.queryInventory(ids);
	}
	
	/// <summary>
	/// Store items are broadcast first so the shop can show prices, and owned purchases are
	/// replayed afterwards.
	/// </summary>
	private void InventoryRecieved(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		productListLoaded = true;
		List<ExternalStoreItem> items = new List<ExternalStoreItem>();
		foreach (GoogleSkuInfo item in skus) 
		{
			ExternalStoreItem sItem = new ExternalStoreItem();
			sItem.productIdentifier = ConvertGoolePlayProductIdToExternalStoreItemID(item.productId);
			sItem.formattedPrice = item.price;
			sItem.description = item.description;
			sItem.title = item.title;
			items.Add(sItem);
			Debug.Log(item.ToString() + "\n");
		}
		Messenger.Broadcast("EXTERNAL_SET_STORE_ITEMS", items);
		
		//gather what was purchased 
		foreach (GooglePurchase purchase in purchases) 
		{
			// Double coins is never consumed, so owning it counts as a restore. Any other owned
			// product is still unconsumed, so it goes through verification and is granted and
			// consumed like a new purchase.
			if(purchase.productId == DOUBLE_COINS)
			{
				string key = ConvertGoolePlayProductIdToExternalStoreItemID(purchase.productId);
				Messenger.Broadcast("SILENT_RESTORE", key);
			}
			else
			{
				PurchaseCompleteAwaitingVerification(purchase.originalJson, purchase.signature);
			}
		}	
	}
	
	private void InventoryFailed(string error)
	{
		Messenger.Broadcast("EXTERNAL_STORE_ITEMS_FAIL");
	}
	
	public void PurchaseProduct(string externalStoreItemID)
	{
		string productId = ConvertExternalStoreItemIDToGoolePlayProductId(externalStoreItemID);
		GoogleIAB.purchaseProduct(productId);
	}

	private void PurchaseCompleteAwaitingVerification(string purchaseData, string signature)
	{
		string title = Localization.instance.Get("verifyPurchaseTitle");
		string body = Localization.instance.Get("verifyPurchaseBody");
		// The dialog stays up until PurchaseComplete or PurchaseFailed hides it.
		EtceteraAndroid.showProgressDialog(title, body);

		WWWForm form = new WWWForm();
		
		form.AddField("responseData", purchaseData);
		form.AddField("signature", signature);
		WWW www = new WWW (VERIFY_RECEIPT_URL, form); 
		
		// The coroutine runs on the Coroutiner host because this class is not a MonoBehaviour.
		Coroutiner.StartCoroutine(WaitForRequest(www, purchaseData, signature));
	}
	
	private IEnumerator WaitForRequest(WWW www, string purchaseData, string signature)
	{
		yield return www;	
		if (www.error == null)
		{
			string result = www.text;
			char[] delimiterChar = {';'};
			// The server replies as signature;flag. With signature "abc", the reply "abc;1" splits
			// to ["abc", "1"] and succeeds. The reply "abc;0", a different signature or a reply
			// without a semicolon fails.
			string[] results = result.Split(delimiterChar);

			if(results.Length > 1 && results[0] == signature && results[1] == "1")
			{
				// The product id comes from the purchase JSON itself, not from the server reply.
				var json = Prime31.Json.decode<GooglePlayPurchaseData>(purchaseData);
				PurchaseComplete(json.productId);
			}
			else
			{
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
		// Every product except double coins is consumed so it can be bought again.
		if(productIdentifier != DOUBLE_COINS)
		{
			GoogleIAB.consumeProduct(productIdentifier);
		}
		string key = ConvertGoolePlayProductIdToExternalStoreItemID(productIdentifier);
		Messenger.Broadcast("EXTERNAL_ITEM_PURCHASED", key);
		EtceteraAndroid.hideProgressDialog();
	}
	
	/// <summary>
	/// Serves both the plugin's failure event and failed verification; the error text is ignored.
	/// </summary>
	private void PurchaseFailed(string error)
	{
		alert.FailPurchase();
		Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		EtceteraAndroid.hideProgressDialog();
	}
	
	public void Restore()
	{
	}

	private void CleanListeners()
	{
		GoogleIABManager.queryInventorySucceededEvent -= InventoryRecieved;
		GoogleIABManager.queryInventoryFailedEvent -= InventoryFailed;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= PurchaseCompleteAwaitingVerification;
		GoogleIABManager.purchaseFailedEvent -= PurchaseFailed;
	}

	/// <summary>
	/// Unknown Play ids map to an empty string, which then reaches the item list or the broadcasts
	/// unchanged.
	/// </summary>
	private string ConvertGoolePlayProductIdToExternalStoreItemID(string productId)
	{
		switch(productId)
		{
		case DOUBLE_COINS:
			return ExternalStoreItemID.DoubleCoins.ToString();
		case PILE_OF_RUBIES:
			return ExternalStoreItemID.PileOfRubies.ToString();
		case CROWN_OF_RUBIES:
			return ExternalStoreItemID.CrownOfRubies.ToString();
		case PURSE_OF_RUBIES:
			return ExternalStoreItemID.PurseOfRubies.ToString();
		case CART_OF_RUBIES:
			return ExternalStoreItemID.CartOfRubies.ToString();
		case VAULT_OF_RUBIES:
			return ExternalStoreItemID.VaultOfRubies.ToString();
		case BAG_OF_COINS:
			return ExternalStoreItemID.BagOfCoins.ToString();
		case CHALICE_OF_COINS:
			return ExternalStoreItemID.ChaliceOfCoins.ToString();
		case CHEST_OF_COINS:
			return ExternalStoreItemID.ChestOfCoins.ToString();
		default:
			return string.Empty;
		}
	}
	
	private string ConvertExternalStoreItemIDToGoolePlayProductId(string externalStoreItemID)
	{
		// Parsing ignores case, so "doublecoins" resolves to DoubleCoins; a name that is not in
		// the enum throws ArgumentException before the switch.
		ExternalStoreItemID item = (ExternalStoreItemID)System.Enum.Parse(typeof(ExternalStoreItemID), externalStoreItemID, true);
		switch(item)
		{
		case ExternalStoreItemID.DoubleCoins:
			return DOUBLE_COINS;
		case ExternalStoreItemID.PileOfRubies:
			return PILE_OF_RUBIES;
		case ExternalStoreItemID.CrownOfRubies:
			return CROWN_OF_RUBIES;
		case ExternalStoreItemID.PurseOfRubies:
			return PURSE_OF_RUBIES;
		case ExternalStoreItemID.CartOfRubies:
			return CART_OF_RUBIES;
		case ExternalStoreItemID.VaultOfRubies:
			return VAULT_OF_RUBIES;
		case ExternalStoreItemID.BagOfCoins:
			return BAG_OF_COINS;
		case ExternalStoreItemID.ChaliceOfCoins:
			return CHALICE_OF_COINS;
		case ExternalStoreItemID.ChestOfCoins:
			return CHEST_OF_COINS;
		default:
			return string.Empty;
		}
	}	
}
