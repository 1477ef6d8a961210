/*
 * Connects store-related Messenger messages to the payment commands. OnInject builds each command
 * once through the factory and registers a listener for it. Handlers that receive an argument copy
 * it onto the cached command's properties and then call Execute; messages without arguments go
 * straight to Execute. Because the command objects are reused, each handler must set every input
 * property before calling Execute.
 */
using UnityEngine;
using Command;
using System.Collections.Generic;

public class ExternalPaymentController : IoC.IInitialize
{
	[IoC.Inject] public ICommandFactory commandFactory { private get; set; }
	
	private SetExternalStoreItemsCommand		setExternalStoreItemsCommand;
	private BuyExternalCurrencyCommand 			buyExternalCurrencyCommand;
	private ExternalItemPurchasedCommand		externalItemPurchasedCommand;
	private GetExternalItemsForSaleCommand		getExternalItemsForSaleCommand;
	
	public ExternalPaymentController(){}

	public void OnInject()
	{
		setExternalStoreItemsCommand = commandFactory.Build<SetExternalStoreItemsCommand>();
		Messenger.AddListener<List<ExternalStoreItem>>("EXTERNAL_SET_STORE_ITEMS", SetExternalStoreItems);
		
		buyExternalCurrencyCommand = commandFactory.Build<BuyExternalCurrencyCommand>();
		Messenger.AddListener<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", BuyCurrency);
		
		externalItemPurchasedCommand = commandFactory.Build<ExternalItemPurchasedCommand>();
		Messenger.AddListener<string>("EXTERNAL_ITEM_PURCHASED", ItemPurchased);
		Messenger.AddListener<string>("SILENT_RESTORE", SilentRestore);
		
		getExternalItemsForSaleCommand = commandFactory.Build<GetExternalItemsForSaleCommand>();
		// ExternalStoreItemsFailedCommand broadcasts this message again after a delay. While the
		// store keeps failing, this forms a retry loop with GetExternalItemsForSaleCommand.
		Messenger.AddListener("EXTERNAL_GET_ITEMS_FOR_SALE", getExternalItemsForSaleCommand.Execute);
		
		ICommand failCommand = commandFactory.Build<ExternalPaymentFailedCommand>();
		Messenger.AddListener("PAYMENT_FAIL_EXTERNAL", failCommand.Execute);

		ICommand connectionFailCommand = commandFactory.Build<ExternalStoreItemsFailedCommand>();
		Messenger.AddListener("EXTERNAL_STORE_ITEMS_FAIL", connectionFailCommand.Execute);
	}

	private void SetExternalStoreItems(List<ExternalStoreItem> externalStoreItems)
	{
		setExternalStoreItemsCommand.externalStoreItems = externalStoreItems;
		setExternalStoreItemsCommand.Execute();
	}
	
	private void BuyCurrency(ExternalStoreItemID id)
	{
		buyExternalCurrencyCommand.externalStoreItemID = id;
		buyExternalCurrencyCommand.Execute();
	}
	
	/// <summary>
	/// A normal purchase shows the success alert and logs analytics.
	/// </summary>
	private void ItemPurchased(string itemId)
	{
		externalItemPurchasedCommand.displayAlert = true;
		externalItemPurchasedCommand.itemId = itemId;
		externalItemPurchasedCommand.Execute();
	}
	
	/// <summary>
	/// Uses the same command with displayAlert set to false, so restored items are granted without
	/// the alert or analytics. Both handlers write displayAlert, so one call's setting never
	/// carries over into the next.
	/// </summary>
	private void SilentRestore(string itemId)
	{
		externalItemPurchasedCommand.displayAlert = false;
		externalItemPurchasedCommand.itemId = itemId;
		externalItemPurchasedCommand.Execute();
	}
}
