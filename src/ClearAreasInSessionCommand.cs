/*
 * Mission goal check on the area model's areasComplete counter rather than the mission-wide total:
 * broadcasts progress for goal, then completion when it reaches amount.
 */
using UnityEngine;

public class ClearAreasInSessionCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public AreaModel			areaModel			{private get; set;}

	public int amount {private get; set;}
	public int goal {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInGame						= areaModel.areasComplete;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInGame);
		if (amountCompleteInGame >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
