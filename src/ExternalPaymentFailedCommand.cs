/*
 * Clears the payment-in-progress flag after a failure so that a new purchase can start.
 */
using UnityEngine;
using Command;

public class ExternalPaymentFailedCommand : ICommand
{
	[IoC.Inject] public PaymentModel					paymentModel					{ private get; set; }
		
	public void Execute()
	{
		paymentModel.paymentInProgress = false;
	}
}
