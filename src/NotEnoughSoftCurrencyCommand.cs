/*
 * Coin shortfall prompt: the needed soft-currency amount selects a store item, and the alert
 * offers that item with cancel and buy buttons.
 */
using UnityEngine;
using I2.Loc;

public class NotEnoughSoftCurrencyCommand : AbstractNotEnoughCurrencyCommand
{
	public override void Execute ()
	{
		amountNeeded			= paymentModel.softCurrencyAmountNeeded;
		storeItemID				= paymentModel.GetExternalStoreItemIDFromSoftCurrencyNeeded(amountNeeded);
		
		base.Execute();
	}

	protected override void CurrencyPopUp()
	{
		analytics.LogEvent("BUY_MORE_COINS_SCREEN");
		cancelButtonString						= Localization.instance.Get("notEnoughCurrencyCancel");
		buyButtonString							= Localization.instance.Get("notEnoughCurrencyBuy");

		int valueOfNeededCurrency				= paymentModel.GetInternalCurrencyValue(storeItemID);
		
		string softCurrencyNeededString			= Localization.instance.Get("notEnoughCurrencySoft");
		body									= string.Format(softCurrencyNeededString, amountNeeded.ToString(), valueOfNeededCurrency.ToString(), item.formattedPrice);
		
		// Button order only affects display: CurrencyCallback identifies the pressed button by its
		// label, not its index.
		buttonStrings							= new string[2];
		buttonStrings[0]						= cancelButtonString;
		buttonStrings[1]						= buyButtonString;

		base.CurrencyPopUp();
	}
}
