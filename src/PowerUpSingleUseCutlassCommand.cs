/*
 * Spends one stored single-use cutlass and broadcasts POWER_UP_CUTLAS. This happens only when no
 * power-up is in use and at least one is held; otherwise the call does nothing.
 */
using UnityEngine;
using IoC;

public class PowerUpSingleUseCutlassCommand : Command.ICommand
{
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	
	public void Execute ()
	{
		int amount = powerUpSingleUseModel.GetSingleUseAmount (PowerUpSingleUse.Cutlas);
		if(!powerUpModel.IsPowerUpCurrentlyInUse() && amount > 0)
		{
			powerUpSingleUseModel.DecreaseSingleUseAmount (PowerUpSingleUse.Cutlas);
			Messenger.Broadcast("POWER_UP_CUTLAS");
		}
	}
}
