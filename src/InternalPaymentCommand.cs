/*
 * Pays for an in-game item with coins, premium currency or unlock tokens, chosen by
 * paymentDetails.paymentType. Each branch first checks the balance. On success it deducts the
 * amount, broadcasts paymentDetails on its callbackMessage, logs analytics, plays the purchase
 * sound and clears the in-progress flag. On a shortfall it records on PaymentModel how much more
 * is needed and broadcasts a failure message.
 */
using UnityEngine;
using Command;

public class InternalPaymentCommand : ICommand
{
	[IoC.Inject] public IAnalytics					analytics						{ private get; set; }
	[IoC.Inject] public PaymentModel				paymentModel					{ private get; set; }
	
	[IoC.Inject] public CoinsModel					coinsModel						{ private get; set; }
	[IoC.Inject] public UnlockTokenModel 			characterTokenModel				{ private get; set; }
	[IoC.Inject] public PremiumCurrencyModel		premiumCurrencyModel			{ private get; set; }
	
	public InternalPaymentDetails paymentDetails {private get; set;}

	public void Execute()
	{
		Debug.Log("PaymentCommand");
		// A request that arrives while a payment is marked in progress is dropped, and no message
		// is sent.
		if (!paymentModel.paymentInProgress)
		{
			paymentModel.paymentInProgress = true;
			switch(paymentDetails.paymentType)
			{
				case InternalPaymentType.SoftCurrency:
					SoftCurrency();
					break;
				case InternalPaymentType.PremiumCurrency:
					PremiumCurrency();
					break;
				case InternalPaymentType.UnlockToken:
					CharacterToken();
					break;
			}
		}
	}

	private void SoftCurrency()
	{
		// Example: a paymentAmount of 100 with 60 coins fails and sets softCurrencyAmountNeeded to
		// 40. With exactly 100 coins the purchase succeeds, because the test is >=.
		if(coinsModel.playerCoins >= paymentDetails.paymentAmount)
		{
			coinsModel.DecreaseUserCoinAmount(paymentDetails.paymentAmount);
			// callbackMessage is chosen by the caller, and its listeners receive the same details
			// object that was paid for.
			Messenger.Broadcast(paymentDetails.callbackMessage, paymentDetails);
			analytics.LogEventWihParams("INTERNAL_SOFT_CURRENCY_PURCHASE", new string[]{paymentDetails.paymentAmount.ToString()});
			SuccessAlert();
		}
		else
		{
			paymentModel.softCurrencyAmountNeeded = paymentDetails.paymentAmount - coinsModel.playerCoins;
			Messenger.Broadcast("PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY");
		}
	}
	
	private void PremiumCurrency()
	{
		if(premiumCurrencyModel.playerPremiumCurrency >= paymentDetails.paymentAmount)
		{
			premiumCurrencyModel.DecreasePlayerPremiumCurrency(paymentDetails.paymentAmount);
			Messenger.Broadcast(paymentDetails.callbackMessage, paymentDetails);
			analytics.LogEventWihParams("INTERNAL_PREMIUM_CURRENCY_PURCHASE", new string[]{paymentDetails.paymentAmount.ToString()});
			SuccessAlert();
		}
		else
		{
			paymentModel.premiumCurrencyAmountNeeded = paymentDetails.paymentAmount - premiumCurrencyModel.playerPremiumCurrency;
			Messenger.Broadcast("PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY");
		}
	}
	
	private void CharacterToken()
	{
		Debug.Log("paymentDetails.data "  + paymentDetails.data);
		// data carries the token type to spend, and both the balance check and the deduction use
		// it.
		UnlockToken type = (UnlockToken)paymentDetails.data;
		if(characterTokenModel.GetUnlockTokens(type) >= paymentDetails.paymentAmount)
		{
			characterTokenModel.DecreaseCharacterTokens(type, paymentDetails.paymentAmount);
			Messenger.Broadcast(paymentDetails.callbackMessage, paymentDetails);
			analytics.LogEventWihParams("INTERNAL_CHARACTER_TOKEN_PURCHASE", new string[]{paymentDetails.paymentAmount.ToString()});
			SuccessAlert();
		}
		else
		{
			// The balance is read from the model again, so the recorded shortfall is the number of
			// tokens still missing for that type.
			paymentModel.tokensNeeded = paymentDetails.paymentAmount - characterTokenModel.GetUnlockTokens(type);
			Messenger.Broadcast("PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS");
		}
	}
	
	/// <summary>
	/// Every success branch calls this method, and clearing the flag here lets the next payment
	/// through.
	/// </summary>
	private void SuccessAlert()
	{
		Debug.Log("purchase");
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Purchased);
		paymentModel.paymentInProgress = false;
	}
	
	private void CloseAlert(string str) 
	{
		paymentModel.paymentInProgress = false;
	}
}
