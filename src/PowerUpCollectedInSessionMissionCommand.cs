/*
 * Mission goal check on power-ups collected in the current session, either of one type or, for
 * Any, summed over every value of InGamePowerUpType. A MysteryBox goal type is skipped, with no
 * progress or completion broadcast.
 */
using UnityEngine;
using System;

public class PowerUpCollectedInSessionMissionCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public PowerUpModel 			model				{ private get; set; }

	public int amount {private get; set;}
	public int goal {private get; set;}
	public InGamePowerUpType powerUpType {private get; set;}

	public void Execute ()
	{
		if (powerUpType != InGamePowerUpType.MysteryBox)
		{
			int amountCompleteInSession					= PowerUpAmount();
			Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInSession);
			if (amountCompleteInSession >= amount)
			{
				Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
			}
		}		
	}
	
	private int PowerUpAmount()
	{
		int amount = 0;
		if (powerUpType == InGamePowerUpType.Any)
		{
			amount		= TotalPowerUpsCollectedInSession();
		}else{
			amount		= model.GetPowerUpCollectedInSession(powerUpType);
		}
		return amount;
	}

	private int TotalPowerUpsCollectedInSession()
	{	
		int amount = 0;
		// The sum asks the model for every enum value, including Any and MysteryBox themselves, so
		// their counts are added as well.
		System.Array allPowerUps       = Enum.GetValues(typeof (InGamePowerUpType));
		foreach (var powerUpType in allPowerUps)
		{
			amount		+= model.GetPowerUpCollectedInSession((InGamePowerUpType)powerUpType);
		}
		return amount;
	}
}
