/*
 * Same goal check counted within the current session: broadcasts progress for goal, and repeats
 * the completion broadcast on every Execute while the count is at or above amount.
 */
using UnityEngine;

public class ActorTypeInSessionCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public ActorModel			model			{private get; set;}

	public int amount {private get; set;}
	public int goal {private get; set;}
	public ActorType actorType {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInGame						= model.GetActorTypeDestroyedCountInSession(actorType);
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInGame);
		if (amountCompleteInGame >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
