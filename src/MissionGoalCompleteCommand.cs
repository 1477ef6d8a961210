/*
 * Marks a mission goal complete once. At the end of that frame it logs the goal, and when goals 0,
 * 1 and 2 are all complete it advances to the next mission set and clears the three flags.
 */
using UnityEngine;
using System.Collections;

public class MissionGoalCompleteCommand : Command.ICommand
{
	[IoC.Inject]			public MissionModel					model											{private get; set;}
	[IoC.Inject]			public ScoreModel					scoreModel										{private get; set;}	
	[IoC.Inject]			public IAnalytics					analytics										{private get; set;}	

	public int goal {private get; set;}
	
	public void Execute ()
	{
		// Repeat completion broadcasts for a goal that is already flagged are ignored, so the
		// analytics event and set check run once per goal.
		if (!model.GetMissionGoalComplete(goal))
		{
			model.SetMissionGoalComplete(goal, true);
			Coroutiner.StartCoroutine(WaitUntilEndOfFrame());
		}
	}
	
	private IEnumerator WaitUntilEndOfFrame()
	{
		yield return new WaitForEndOfFrame();
		analytics.LogEventWihParams("MISSION_GOAL_COMPLETE", new string[]{ goal.ToString()});

		// The position is advanced before the flags are cleared, so the set-complete event logs
		// the new position.
		if (model.GetMissionGoalComplete(0) && model.GetMissionGoalComplete(1) && model.GetMissionGoalComplete(2))
		{
			model.missionSetPosition++;
			
			model.SetMissionGoalComplete(0, false);
			model.SetMissionGoalComplete(1, false);
			model.SetMissionGoalComplete(2, false);
			Messenger.Broadcast("MISSION_COMPLETE");
			analytics.LogEventWihParams("MISSION_SET_COMPLETE", new string[]{ model.missionSetPosition.ToString()});
		}
	}
}
