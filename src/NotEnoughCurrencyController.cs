/*
 * On injection, builds one command for each shortfall (soft currency, premium currency and
 * character tokens) and subscribes it to its payment-failure message. The same instance handles
 * every later message of its kind, so values left in its fields carry over between runs.
 */
using UnityEngine;


public class NotEnoughCurrencyController : IoC.IInitialize
{
	[IoC.Inject] 		public Command.ICommandFactory			commandFactory				{private get; set;}

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands ()
	{
		Command.ICommand notEnoughSoftCurrencyCommand		= commandFactory.Build<NotEnoughSoftCurrencyCommand>();
		Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY", notEnoughSoftCurrencyCommand.Execute);

		Command.ICommand notEnoughPremiumCurrencyCommand	= commandFactory.Build<NotEnoughPremiumCurrencyCommand>();
		Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY", notEnoughPremiumCurrencyCommand.Execute);
		
		Command.ICommand notEnoughTokensCommand				= commandFactory.Build<NotEnoughTokensCommand>();
		Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS", notEnoughTokensCommand.Execute);
	}
}
