/*
 * Handles a single-use power-up purchase. It casts the payment data to PowerUpSingleUse,
 * broadcasts an increase for it and logs the purchase to analytics under its string form.
 */
using UnityEngine;
using IoC;
using Command;


public class PowerUpSingleUsePurchasedCommand : ICommand 
{
	[Inject]
	public IAnalytics analytics{ private get; set;}

	public InternalPaymentDetails paymentDetails { private get; set;}
 

	public void Execute()
	{	
		PowerUpSingleUse powerUpSingleUse = (PowerUpSingleUse)paymentDetails.data;
		Messenger.Broadcast(MessengerEvents.POWER_UP_SINGLE_USE_INCREASE, powerUpSingleUse);
		analytics.LogEventWihParams(AnalyticsTypes.POWER_UP_SINGLE_USE_PURCHASED, powerUpSingleUse.ToString());
	}
}
