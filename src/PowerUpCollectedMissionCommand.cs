/*
 * Mission-wide version of the session check: counts collected power-ups of powerUpType, or of all
 * types summed when it is Any, and broadcasts goal progress and completion. MysteryBox goals
 * produce no broadcasts.
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;

public class PowerUpCollectedMissionCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public PowerUpModel 			model				{ private get; set; }

	public int amount {private get; set;}
	public int goal {private get; set;}
	public InGamePowerUpType powerUpType {private get; set;}

	public void Execute ()
	{
		if (powerUpType != InGamePowerUpType.MysteryBox)
		{
			int amountCompleteInMission					= PowerUpAmount();
			Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInMission);
			if (amountCompleteInMission >= amount)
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
			amount		= TotalPowerUpsCollectedInMission();
		}else{
			amount		= model.GetPowerUpCollectedInMission(powerUpType);
		}
		return amount;
	}

	private int TotalPowerUpsCollectedInMission()
	{	
		int amount = 0;
		// The total adds the model's mission count for each value Enum.GetValues returns, Any and
		// MysteryBox included.
		System.Array allPowerUps       = Enum.GetValues(typeof (InGamePowerUpType));
		foreach (var powerUpType in allPowerUps)
		{
			amount		+= model.GetPowerUpCollectedInMission((InGamePowerUpType)powerUpType);
		}
		return amount;
	}
}
