/*
 * Grants one charge of a single-use power-up. A mystery box is instead re-broadcast as a
 * mystery-box pickup, which the controller routes to PowerUpMysteryBoxCommand.
 */
using UnityEngine;

public class AddSingleUsePowerUpCommand : Command.ICommand
{
	[IoC.Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	/// <summary>
	/// Set by the controller just before each Execute.
	/// </summary>
	public PowerUpSingleUse singleUse { private get; set; }

	public void Execute()
	{
		if(singleUse == PowerUpSingleUse.MysteryBox)
		{
			Messenger.Broadcast(ConstantMessages.POWER_UP_MYSTERY_BOX);
		}
		else
		{
			powerUpSingleUseModel.IncreaseSingleUseAmount(singleUse, 1);
		}
	}
}
