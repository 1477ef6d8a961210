/*
 * Shared flow for the not-enough-currency prompts: a subclass fills amountNeeded and storeItemID,
 * then calls Execute. If a store item is asked for but the payment model returns none, a
 * no-connection alert replaces the offer. Otherwise CurrencyPopUp builds the alert, and the
 * pressed button comes back through CurrencyCallback.
 */
using UnityEngine;
using I2.Loc;

public class AbstractNotEnoughCurrencyCommand : Command.ICommand
{
	[IoC.Inject] 	public PaymentModel					paymentModel			{ protected get; set; }
	[IoC.Inject] 	public IShowAlert						showAlert				{ protected get; set; }
	[IoC.Inject] 	public IAnalytics						analytics				{ protected get; set; }

	protected string title;
	protected string body;
	protected string[] buttonStrings;
	/// <summary>
	/// Subclasses overwrite these labels with localized text; CurrencyCallback matches the pressed
	/// label against these fields, so the labels shown and these values have to agree.
	/// </summary>
	protected string buyButtonString 				= "buy";
	protected string cancelButtonString 			= "cancel";

	protected int amountNeeded;
	protected ExternalStoreItemID storeItemID;
	protected ExternalStoreItem item;
	
	public virtual void Execute ()
	{
		DisplayBuyMoreCurrency();
	}

	private void DisplayBuyMoreCurrency()
	{
		// ExternalStoreItemID.Null means there is no store item to offer, so the popup is shown
		// without a store lookup.
		if (storeItemID != ExternalStoreItemID.Null)
		{
			item					= paymentModel.GetExternalStoreItem(storeItemID);
			if (item != null)
			{
				CurrencyPopUp();
			}else
			{
				NoConnection();
			}
		}else
		{
			CurrencyPopUp();
		}
	}

	protected virtual void CurrencyPopUp()
	{
		showAlert.Alert(title, body, buttonStrings, CurrencyCallback);
	}

	private void NoConnection()
	{
		string title			= Localization.instance.Get("noConnectionTitle");
		string body				= Localization.instance.Get("noConnectionBody");
		string[] buttonStrings	= new string[] {Localization.instance.Get("ok")};

		showAlert.Alert(title, body, buttonStrings);

		Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		paymentModel.paymentInProgress							= false;
	}

	private void CurrencyCallback(string buttonString)
	{
		if (buttonString == buyButtonString)
		{
			paymentModel.paymentInProgress						= false;
			Messenger.Broadcast("EXTERNAL_BUY_CURRENCY", storeItemID);
		}

		if (buttonString == cancelButtonString)
		{
			Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		}
	}
}
