/*
 * Mission goal check on the number of areas completed across the mission: broadcasts goal
 * progress, then completion once the total is at least amount.
 */
using UnityEngine;

public class ClearAreasCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public AreaModel			areaModel			{private get; set;}

	public int amount {private get; set;}
	public int goal {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInGame						= areaModel.totalAmountOfAreasCompleteInMission;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInGame);
		if (amountCompleteInGame >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
