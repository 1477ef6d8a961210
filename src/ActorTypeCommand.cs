/*
 * Mission goal check on how many actors of actorType were destroyed in the mission: broadcasts
 * progress for goal, then completion once that count reaches amount.
 */
using UnityEngine;

public class ActorTypeCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public ActorModel			model			{private get; set;}

	public int amount {private get; set;}
	public int goal {private get; set;}
	public ActorType actorType {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInGame						= model.GetActorTypeDestroyedInMissionCount(actorType);
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInGame);
		if (amountCompleteInGame >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
