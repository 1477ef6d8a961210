/*
 * Mission goal check on missionSessionCoins from the coins model: progress for goal is broadcast
 * on every run, completion only when the value reaches amount.
 */
using UnityEngine;

public class CollectCoinsInSessionCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject] 		public CoinsModel 				coinModel 				{ private get; set; }

	public int amount {private get; set;}
	public int goal {private get; set;}
	
	public void Execute ()
	{
		int amountInSession								= coinModel.missionSessionCoins;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountInSession);
		if (amountInSession >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
