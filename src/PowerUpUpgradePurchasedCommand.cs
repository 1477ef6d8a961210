/*
 * Handles a power-up upgrade purchase. It casts the payment data to PowerUp, broadcasts the
 * upgrade and logs the purchase to analytics under the power-up's string form.
 */
using UnityEngine;
using IoC;
using Command;

public class PowerUpUpgradePurchasedCommand : ICommand 
{
	[Inject]
	public IAnalytics analytics{ private get; set;}

	public InternalPaymentDetails paymentDetails { private get; set;}
 

	public void Execute()
	{
		Debug.Log("PowerUpUpgradePurchasedCommand");

		PowerUp powerUp = (PowerUp)paymentDetails.data;
		Messenger.Broadcast(MessengerEvents.POWER_UP_UPGRADE, powerUp);
		analytics.LogEventWihParams(AnalyticsTypes.POWER_UP_UPGRADE_PURCHASED, powerUp.ToString());
	}
}
