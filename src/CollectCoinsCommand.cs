/*
 * Mission goal check on the coins the player collected during the mission: broadcasts progress for
 * goal, then completion once the count is at least amount.
 */
using UnityEngine;

public class CollectCoinsCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject] 		public CoinsModel 				coinModel 				{ private get; set; }

	public int amount {private get; set;}
	public int goal {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInGame						= coinModel.playerCoinsInMission;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInGame);
		if (amountCompleteInGame >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
