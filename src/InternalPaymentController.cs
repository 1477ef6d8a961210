/*
 * Routes three payment Messenger events to commands built once in OnInject. Each handler writes
 * the event's InternalPaymentDetails into its command and then runs it. One instance per event is
 * reused, so paymentDetails always holds the latest event's data.
 */
using IoC;
using Command;

public class InternalPaymentController : IInitialize 
{
	[Inject]
	public ICommandFactory commandFactory{ private get; set;}

	private InternalPaymentCommand internalPaymentCommand;
	private PowerUpUpgradePurchasedCommand powerUpUpgradePurchasedCommand;
	private PowerUpSingleUsePurchasedCommand powerUpSingleUsePurchasedCommand;

	public void OnInject()
	{
		// Each command is built before its listener is added, so a handler never runs against an
		// unbuilt command.
		internalPaymentCommand = commandFactory.Build<InternalPaymentCommand>();
		Messenger.AddListener<InternalPaymentDetails>(MessengerEvents.MAKE_PAYMENT, MakePayment);
		powerUpUpgradePurchasedCommand = commandFactory.Build<PowerUpUpgradePurchasedCommand>();
		Messenger.AddListener<InternalPaymentDetails>(MessengerEvents.POWER_UP_UPGRADE_PURCHASED, UpgradePowerUp);
		powerUpSingleUsePurchasedCommand = commandFactory.Build<PowerUpSingleUsePurchasedCommand>();
		Messenger.AddListener<InternalPaymentDetails>(MessengerEvents.POWER_UP_SINGLE_USE_PURCHASED, SingleUsePowerUp);
	}

	private void MakePayment(InternalPaymentDetails paymentDetails)
	{
		// Must be assigned before Execute, which reads paymentDetails.
		internalPaymentCommand.paymentDetails = paymentDetails;
		internalPaymentCommand.Execute();
	}

	private void UpgradePowerUp(InternalPaymentDetails paymentDetails)
	{
		powerUpUpgradePurchasedCommand.paymentDetails = paymentDetails;
		powerUpUpgradePurchasedCommand.Execute();
	}

	private void SingleUsePowerUp(InternalPaymentDetails paymentDetails)
	{
		powerUpSingleUsePurchasedCommand.paymentDetails = paymentDetails;
		powerUpSingleUsePurchasedCommand.Execute();
	}
}
