/*
 * Applies the result of a completed or restored external purchase. It clears the in-progress flag,
 * optionally logs analytics and shows an alert, then grants whatever the item ID maps to.
 * ExternalPaymentController reuses one instance and sets itemId and displayAlert before each
 * Execute.
 */
using UnityEngine;
using Command;
using System;

public class ExternalItemPurchasedCommand : ICommand
{
	[IoC.Inject] public IShowAlert			showAlert		{ private get; set; }
	[IoC.Inject] public IAnalytics			analytics		{ private get; set; }
	[IoC.Inject] public PaymentModel		paymentModel	{ private get; set; }
	
	[IoC.Inject] public PremiumCurrencyModel premiumCurrencyModel 	{ private get; set; }
	[IoC.Inject] public CoinsModel 			coinModel 		{ private get; set; }
		
	public string	itemId			{ private get; set; }
	public bool		displayAlert	{ private get; set; }
	
	private ExternalStoreItemID				externalStoreItemID;
	
	public void Execute()
	{
		paymentModel.paymentInProgress = false;
		// Only purchases that display the alert are logged, so silent restores produce no
		// analytics event.
		if (!string.IsNullOrEmpty(itemId) && displayAlert)
		{
			analytics.LogEventWihParams("EXTERNAL_ITEM_PURCHASED", new string[]{ itemId	});
		}
		if (displayAlert)
		{
			showAlert.SuccessfulPurchase(PurchaseAlertClosed);
		}
		// The parse ignores case. A null itemId, or a name with no matching ExternalStoreItemID,
		// makes Enum.Parse throw; by then the in-progress flag is already cleared.
		externalStoreItemID = (ExternalStoreItemID)Enum.Parse(typeof(ExternalStoreItemID), itemId, true);
		// The three checks are independent, so an ID that PaymentModel reports in more than one
		// category receives each matching grant.
		if (paymentModel.ExternalStoreItemIsNonConsumeable(externalStoreItemID))
		{
			NonConsumable(externalStoreItemID);
		}
		if (paymentModel.ExternalStoreItemIDIsSoftCurrency(externalStoreItemID))
		{
			SetSoftCurrency();
		}
		if (paymentModel.ExternalStoreItemIDIsPremiumCurrency(externalStoreItemID))
		{
			SetPremiumCurrency();
		}
	}
	
	private void NonConsumable(ExternalStoreItemID externalStoreItemID)
	{
		// Only DoubleCoins has an effect here; other non-consumable IDs change nothing.
		if (externalStoreItemID == ExternalStoreItemID.DoubleCoins)
		{
			coinModel.DoubleCoins();
		}
	}
	
	private void SetSoftCurrency()
	{
		int amount = paymentModel.GetInternalCurrencyValue(externalStoreItemID);
		coinModel.IncreaseUserCoinAmount(amount);
	}
	
	private void SetPremiumCurrency()
	{
		int amount = paymentModel.GetInternalCurrencyValue(externalStoreItemID);
		premiumCurrencyModel.IncreasePlayerPremiumCurrency(amount);
		
	}
	
	private void PurchaseAlertClosed(string str)
	{
		Messenger.Broadcast("PURCHASE_ALERT_CLOSED");
	}
}
