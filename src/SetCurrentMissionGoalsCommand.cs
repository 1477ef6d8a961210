/*
 * Hands the goals of the current mission set to the mission goal command factory. Once
 * missionSetPosition reaches or passes the number of sets in MissionData, nothing is changed and
 * the current goals stay as they are.
 */
using UnityEngine;

public class SetCurrentMissionGoalsCommand : Command.ICommand
{
	[IoC.Inject] 			public MissionModel									model 							{ private get; set; }
	[IoC.Inject] 			public MissionGoalCommandFactory					missionGoalCommandFactory 		{ private get; set; }

	public void Execute()
	{
		SetCurrentMissionGoal();
	}

	private void SetCurrentMissionGoal()
	{
		Debug.Log("SetCurrentMissionGoal");
		int setAmount					= MissionData.GetMissionGoals().Count;
		if (model.missionSetPosition < setAmount)
		{
			MissionGoals goals				= MissionData.GetMissionGoals()[model.missionSetPosition];
			missionGoalCommandFactory.SetCurrentMissionGoals(goals);
		}
	}
}
