/*
 * Mission goal check on coins spent during the mission: broadcasts progress for goal, then
 * completion once spending reaches amount.
 */
using UnityEngine;

public class SpendCoinsCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject] 		public CoinsModel 				coinModel 				{ private get; set; }
	
	public int amount {private get; set;}
	public int goal {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInGame						= coinModel.playerCoinsSpentInMission;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInGame);
		if (amountCompleteInGame >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
