/*
 * Mission goal check on max combos in the current game session: progress for goal is broadcast
 * first, then completion when the session total reaches amount.
 */
using UnityEngine;

public class MaxComboInSessionCommand : Command.ICommand, IMissionCommand
{
	[IoC.Inject]		public ComboModel				model							{private get; set;}

	public int amount {private get; set;}
	public int goal {private get; set;}
	
	public void Execute ()
	{
		int amountCompleteInSession						= model.totalAmountOfMaxCombosInGameSession;
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, amountCompleteInSession);
		if (model.totalAmountOfMaxCombosInGameSession >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
	
}
