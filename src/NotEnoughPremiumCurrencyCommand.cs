/*
 * Premium-currency shortfall prompt: takes the needed amount from the payment model and picks the
 * store item that covers it. It then fills the alert body and the cancel and buy buttons before
 * the shared popup is shown.
 */
using UnityEngine;
using I2.Loc;

public class NotEnoughPremiumCurrencyCommand : AbstractNotEnoughCurrencyCommand
{
	public override void Execute ()
	{
		amountNeeded			= paymentModel.premiumCurrencyAmountNeeded;
		storeItemID				= paymentModel.GetExternalStoreItemIDFromPremiumCurrencyNeeded(amountNeeded);
		
		base.Execute();
	}

	protected override void CurrencyPopUp()
	{
		analytics.LogEvent("BUY_MORE_PREMIUM_CURRENCY_SCREEN");
		cancelButtonString						= Localization.instance.Get("notEnoughCurrencyCancel");
		buyButtonString							= Localization.instance.Get("notEnoughCurrencyBuy");

		int valueOfNeededCurrency				= paymentModel.GetInternalCurrencyValue(storeItemID);
		
		string premiumCurrencyNeededString		= Localization.instance.Get("notEnoughCurrencyPremium");
		// The localized template gets three arguments: the amount needed, the currency that store
		// item grants, and its formatted price. item is the store item the base class looked up.
		body									= string.Format(premiumCurrencyNeededString, amountNeeded.ToString(), valueOfNeededCurrency.ToString(), item.formattedPrice);
		
		buttonStrings							= new string[2];
		buttonStrings[0]						= cancelButtonString;
		buttonStrings[1]						= buyButtonString;

		base.CurrencyPopUp();
	}
}
