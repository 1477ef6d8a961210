/*
 * Mission goal check on the score of the current session: progress for goal, then completion when
 * scoreInSession is at least amount.
 */
using UnityEngine;

public class ScoreInSessionCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public ScoreModel			model							{private get; set;}

	public int amount {private get; set;}
	public int goal {private get; set;}
	
	public void Execute ()
	{
		int scoreInSession							= model.scoreInSession;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, scoreInSession);
		if (scoreInSession >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
