/*
 * Loads missionGoalsList into MissionData, flags the model's change as start-up data, and
 * announces it with "MISSION_DATA_SET". The list field has to be set before Execute.
 */
using UnityEngine;

using System.Collections.Generic;

public class SetMissionDataCommand : Command.ICommand
{
	[IoC.Inject]		public MissionModel				missionModel				{private get; set;}

	public List<MissionGoals> missionGoalsList;

	public void Execute()
	{
		missionModel.missionDataChange = MissionDataChange.START_UP_ADD_DATA;
		MissionData.SetMissionData(missionGoalsList);
		Messenger.Broadcast("MISSION_DATA_SET");
	}
}
