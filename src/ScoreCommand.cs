/*
 * Mission goal check on the total score built up over the mission: broadcasts progress for goal,
 * then completion once it reaches amount.
 */
using UnityEngine;

public class ScoreCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public ScoreModel			model							{private get; set;}

	public int amount {private get; set;}
	public int goal {private get; set;}

	public void Execute ()
	{
		int scoreFromMission							= model.totalEverScoredInMission;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, scoreFromMission);
		if (scoreFromMission >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
