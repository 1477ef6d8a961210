/*
 * Wires up the mystery box flow on injection. A single-use mystery box purchase, or the end of a
 * game, runs prize selection, and the "MYSTERY_BOX" message that selection sends runs the award
 * command. Both commands are built once and reused.
 */
using UnityEngine;

public class MysteryBoxController : IoC.IInitialize
{
	[IoC.Inject]		public Command.ICommandFactory						commandFactory						{private get; set;}

	private Command.ICommand selectMysteryBoxPrizeCommand;
	private Command.ICommand awardMysteryBoxPrizeCommand;
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void				BuildCommands()
	{
		selectMysteryBoxPrizeCommand		= commandFactory.Build<SelectMysteryBoxPrizeCommand>();
		Messenger.AddListener<InternalPaymentDetails>("POWER_UP_SINGLE_USE_PURCHASED", PowerUpPurchased);
		Messenger.AddListener("END_GAME", PowerUpPurchased);
		
		awardMysteryBoxPrizeCommand			= commandFactory.Build<AwardMysteryBoxPrizeCommand>();
		Messenger.AddListener("MYSTERY_BOX", awardMysteryBoxPrizeCommand.Execute);
	}

	private void PowerUpPurchased()
	{
		selectMysteryBoxPrizeCommand.Execute();
	}
	
	private void PowerUpPurchased(InternalPaymentDetails payment)
	{
		// The payment data is cast to int and then to the power-up enum; purchases of other
		// single-use kinds are ignored.
		PowerUpSingleUse powerUp		= (PowerUpSingleUse)(int)payment.data;
		if (powerUp == PowerUpSingleUse.MysteryBox)
		{
			PowerUpPurchased();
		}
	}
}
