/*
 * Holds the three commands that track the current mission goals. SetCurrentMissionGoals builds one
 * command per goal from its mission type, stamps it with the goal amount and slot index 0, 1 or 2,
 * runs it once, and flags the mission model as having added data. CheckMissionGoalProgress later
 * re-runs each stored command whose goal is not yet complete, as long as the mission set position
 * still lies within the loaded mission goals. A goal type with no matching case leaves its slot
 * null, and null slots are skipped during checks.
 */
using UnityEngine;
using Command;

public class MissionGoalCommandFactory
{
	private IMissionCommand missionGoal1;
	private IMissionCommand missionGoal2;
	private IMissionCommand missionGoal3;

	[IoC.Inject]
	public ICommandFactory commandFactory {private get; set; }

	[IoC.Inject]
	public MissionModel missionModel {private get; set; }

	public void SetCurrentMissionGoals(MissionGoals missionGoals) 
	{
		missionGoal1 = null;
		missionGoal2 = null;
		missionGoal3 = null;
		// The second argument is the slot index, the same index CheckMissionGoalProgress pairs
		// with each stored command.
		missionGoal1 = MissionGoal (missionGoals.firstGoal, 0);
		missionGoal2 = MissionGoal (missionGoals.secondGoal, 1);
		missionGoal3 = MissionGoal (missionGoals.thridGoal, 2);
		// The change flag is set only after all three commands have been built and run once.
		missionModel.missionDataChange = MissionDataChange.CHANGE_MISSION_ADD_DATA;
	}

	/// <summary>
	/// Builds the command by type through the command factory. The actor-type and power-up cases
	/// also copy the goal's actorType or powerUpType onto the command. An unmatched type returns
	/// null without setting or running anything.
	/// </summary>
	private IMissionCommand MissionGoal(MissionGoal missionGoal, int goal) 
	{
		IMissionCommand missionCommand = null;
		switch (missionGoal.goal) {
			case MissionTypes.ClearAreasInSession: { 
				missionCommand = commandFactory.Build<ClearAreasInSessionCommand>();
				break;
			}

			case MissionTypes.ClearAreas: { 
				missionCommand = commandFactory.Build<ClearAreasCommand>();
				break;
			}

			case MissionTypes.MaxComboInSession: {
				missionCommand = commandFactory.Build<MaxComboInSessionCommand>();
				break;
			}

			case MissionTypes.MaxCombo: {
				missionCommand = commandFactory.Build<MaxComboCommand>();
				break;
			}

			case MissionTypes.CollectCoinsInSession: {
				missionCommand = commandFactory.Build<CollectCoinsInSessionCommand>();
				break;
			}

			case MissionTypes.CollectCoins: {
					missionCommand = commandFactory.Build<CollectCoinsCommand>();
				break;
			}

			case MissionTypes.SpendCoins: {
				missionCommand = commandFactory.Build<SpendCoinsCommand>();
				break;
			}

			case MissionTypes.ScoreInSession: {
				missionCommand = commandFactory.Build<ScoreInSessionCommand>();
				break;
			}

			case MissionTypes.Score: {
					missionCommand = commandFactory.Build<ScoreCommand>();
				break;
			}

			case MissionTypes.ActorTypeInSession: {
					missionCommand = commandFactory.Build<ActorTypeInSessionCommand>();
				((ActorTypeInSessionCommand)missionCommand).actorType = missionGoal.actorType;
				break;
			}

			case MissionTypes.ActorType: {
					missionCommand = commandFactory.Build<ActorTypeCommand>();
					((ActorTypeCommand)missionCommand).actorType = missionGoal.actorType;
				break;
			}

			case MissionTypes.PowerUp:  {
				missionCommand = commandFactory.Build<PowerUpCollectedMissionCommand>();
				((PowerUpCollectedMissionCommand)missionCommand).powerUpType = missionGoal.powerUpType;
				break;
			}

			case MissionTypes.PowerUpInSession:  {
				missionCommand = commandFactory.Build<PowerUpCollectedInSessionMissionCommand>();
				((PowerUpCollectedInSessionMissionCommand)missionCommand).powerUpType = missionGoal.powerUpType;
				break;
			}

			case MissionTypes.MysteryBoxPurchased:  {
				missionCommand = commandFactory.Build<MysteryBoxMissionCommand>();
				break;
			}
		}
		if (missionCommand != null) {
			missionCommand.amount = missionGoal.amount;
			missionCommand.goal = goal;
			// Running the command right after setup gives each goal its first evaluation as soon
			// as the goals are set.
			missionCommand.Execute();
		}
		return missionCommand;
	}

	public void CheckMissionGoalProgress() 
	{
		CheckMissionGoal(0, missionGoal1);
		CheckMissionGoal(1, missionGoal2);
		CheckMissionGoal(2, missionGoal3);
	}

	/// <summary>
	/// Three checks must all pass before the command runs: goal data exists, missionSetPosition is
	/// below its count, and the mission model does not report this slot complete. Example: with 5
	/// goal sets and a position of 5, nothing runs.
	/// </summary>
	private void CheckMissionGoal(int goal, IMissionCommand missionCommand) {
		int setPosition = missionModel.missionSetPosition;
		if (MissionData.GetMissionGoals() != null && setPosition < MissionData.GetMissionGoals().Count) {
			if (!missionModel.GetMissionGoalComplete(goal)) {
				if (missionCommand != null) {
				missionCommand.Execute();
				}
			}
		}
	}


}
