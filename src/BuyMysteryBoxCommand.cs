/*
 * Mission goal check that reads power-up collection counts for powerUpType, not mystery box
 * purchases. It broadcasts progress for goal, then completion once the count reaches amount.
 */
using UnityEngine;

public class BuyMysteryBoxCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject] 	public PowerUpModel 		model				{ private get; set; }
	
	public int amount {private get; set;}
	public int goal {private get; set;}
	public InGamePowerUpType powerUpType {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInGame						= model.GetPowerUpCollectedInMission(powerUpType);
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInGame);
		if (amountCompleteInGame >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
