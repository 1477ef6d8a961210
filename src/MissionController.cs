using System.Collections;
using UnityEngine;
using IoC;
using Command;

/// <summary>
/// Stores the mission data at start-up and sets the current goals, keeps each goal's reported
/// progress, completes goals (reached or skipped with coins), moves on to the next set when one is
/// complete, and checks goal progress on the game events the goals count.
/// </summary>
public class MissionController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	[Inject]
	public MissionModel missionModel { private get; set; }

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	[Inject]
	public MissionGoalCommandFactory missionGoalCommandFactory { private get; set; }

	private SetMissionDataCommand setMissionDataCommand;
	private ICommand setCurrentMissionGoalsCommand;
	private MissionGoalCompleteCommand missionGoalCompleteCommand;

	private bool progressCheckPending;

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		setMissionDataCommand = commandFactory.Build<SetMissionDataCommand>();
		Messenger.AddListener<MissionSetList>("ADD_MISSION_DATA", AddMissionData);

		setCurrentMissionGoalsCommand = commandFactory.Build<SetCurrentMissionGoalsCommand>();
		Messenger.AddListener("MISSION_DATA_SET", setCurrentMissionGoalsCommand.Execute);

		Messenger.AddListener<int, int>("MISSION_GOAL_DATA", MissionGoalData);

		missionGoalCompleteCommand = commandFactory.Build<MissionGoalCompleteCommand>();
		Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", MissionGoalComplete);

		// The payment callback of a goal skip; the goal index travels in the payment data.
		Messenger.AddListener<InternalPaymentDetails>("MISSION_SKIP", MissionSkip);

		Messenger.AddListener("MISSION_COMPLETE", MissionComplete);

		// The events that change what the goals count: coins collected or spent, score, actors
		// destroyed, combos, power-ups collected, mystery boxes bought and areas cleared.
		Messenger.AddListener<int>("COINS_UPDATE", CheckMissionGoalProgress);
		Messenger.AddListener<int>("SCORE_UPDATE", CheckMissionGoalProgress);
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckMissionGoalProgress);
		Messenger.AddListener<int>("COMBO_COUNT", CheckMissionGoalProgress);
		Messenger.AddListener<InGamePowerUpType>("POWER_UP_COLLECTED", CheckMissionGoalProgress);
		Messenger.AddListener("MYSTERY_BOX", CheckMissionGoalProgress);
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", CheckMissionGoalProgress);
	}

	private void AddMissionData(MissionSetList missionSetList)
	{
		setMissionDataCommand.missionGoalsList = missionSetList.missionGoals;
		setMissionDataCommand.Execute();
	}

	private void MissionGoalData(int goal, int amount)
	{
		missionModel.SetCurrentMissionData(goal, amount);
		Messenger.Broadcast<int>("MISSION_GOAL_DATA_HAS_BEEN_SET", goal);
	}

	private void MissionGoalComplete(int goal)
	{
		missionGoalCompleteCommand.goal = goal;
		missionGoalCompleteCommand.Execute();
	}

	private void MissionSkip(InternalPaymentDetails paymentDetails)
	{
		Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", (int)paymentDetails.data);
	}

	/// <summary>
	/// The set position has already moved on; the in-mission counters start again for the next
	/// set's goals.
	/// </summary>
	private void MissionComplete()
	{
		permanentDataService.ClearMissionData();
		setCurrentMissionGoalsCommand.Execute();
	}

	private void CheckMissionGoalProgress(int value)
	{
		CheckMissionGoalProgress();
	}

	private void CheckMissionGoalProgress(ActorType actorType)
	{
		CheckMissionGoalProgress();
	}

	private void CheckMissionGoalProgress(InGamePowerUpType powerUpType)
	{
		CheckMissionGoalProgress();
	}

	private void CheckMissionGoalProgress(AllowDropCoins allowDropCoins)
	{
		CheckMissionGoalProgress();
	}

	/// <summary>
	/// The check waits for the end of the frame, so the counters are read after every listener of
	/// the event has updated them, and runs once however many events came in that frame.
	/// </summary>
	private void CheckMissionGoalProgress()
	{
		if (!progressCheckPending)
		{
			progressCheckPending = true;
			Coroutiner.StartCoroutine(CheckAtEndOfFrame());
		}
	}

	private IEnumerator CheckAtEndOfFrame()
	{
		yield return new WaitForEndOfFrame();
		progressCheckPending = false;
		missionGoalCommandFactory.CheckMissionGoalProgress();
	}
}
