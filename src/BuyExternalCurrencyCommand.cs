/*
 * Starts an external store purchase or restore, unless PaymentModel already marks a payment as in
 * progress. That flag is cleared by ExternalItemPurchasedCommand or ExternalPaymentFailedCommand.
 */
using UnityEngine;
using Command;

public class BuyExternalCurrencyCommand : ICommand
{
	[IoC.Inject] public IExternalStorePurchase	externalStorePurchase	{ private get; set; }
	[IoC.Inject] public PaymentModel			paymentModel			{ private get; set; }
		
	public ExternalStoreItemID externalStoreItemID	{ private get; set; }
	
	public void Execute()
	{
		if (!paymentModel.paymentInProgress)
		{
			paymentModel.paymentInProgress = true;
			if (externalStoreItemID == ExternalStoreItemID.Restore)
			{
				externalStorePurchase.Restore();
			}
			else
			{
				// Any ID other than Restore is sent to the store as its enum name, which serves as
				// the product ID.
				externalStorePurchase.PurchaseProduct(externalStoreItemID.ToString());
			}
		}
	}
}
