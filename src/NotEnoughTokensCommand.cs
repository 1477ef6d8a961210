/*
 * Character-token shortfall notice: with nothing to sell, it skips the store lookup and shows a
 * single-button alert stating how many tokens are needed.
 */
using UnityEngine;
using I2.Loc;

public class NotEnoughTokensCommand : AbstractNotEnoughCurrencyCommand
{
	public override void Execute ()
	{
		amountNeeded			= paymentModel.tokensNeeded;
		// A Null store item sends the base class straight to CurrencyPopUp.
		storeItemID				= ExternalStoreItemID.Null;
		
		base.Execute();
	}

	protected override void CurrencyPopUp()
	{
		cancelButtonString						= Localization.instance.Get("ok");

		string tokensNeededString				= Localization.instance.Get("notEnoughCharacterTokens");
		body									= string.Format(tokensNeededString, amountNeeded.ToString());
		
		buttonStrings							= new string[1];
		buttonStrings[0]						= cancelButtonString;

		base.CurrencyPopUp();
	}
}
