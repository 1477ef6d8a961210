using System.Collections.Generic;
using IoC;

/// <summary>
/// Keeps the reward of each completed mission set, and hands them out one at a time when the
/// reward check comes (at the end of a game, and after each level-up pop-up closes). With none
/// left the game-over screen follows.
/// </summary>
public class LevelUpController : IInitialize
{
	[Inject]
	public MissionModel missionModel { private get; set; }

	[Inject]
	public CoinsModel coinsModel { private get; set; }

	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

	/// <summary>
	/// Static, as MissionData is, so a set completed in one scene is still rewarded after a scene
	/// change.
	/// </summary>
	private static List<MissionSetComplete> missionSetsComplete = new List<MissionSetComplete>();

	public void OnInject()
	{
		Messenger.AddListener("MISSION_COMPLETE", MissionComplete);
		Messenger.AddListener("CHECK_LEVEL_UP_REWARD", CheckLevelUpReward);
	}

	/// <summary>
	/// The set position has already moved past the completed set.
	/// </summary>
	private void MissionComplete()
	{
		MissionSetComplete missionSetComplete = new MissionSetComplete();
		missionSetComplete.missionSetPosition = missionModel.missionSetPosition - 1;
		missionSetComplete.reward = MissionData.GetMissionGoals()[missionSetComplete.missionSetPosition].missionReward;
		missionSetComplete.rewardValue = RewardValue(missionSetComplete.reward);
		missionSetsComplete.Add(missionSetComplete);
	}

	/// <summary>
	/// The code holds no amounts for the rewards; they are taken from the names (Coins250 is 250
	/// coins, Ruby1 one ruby).
	/// </summary>
	private int RewardValue(MissionReward reward)
	{
		switch (reward)
		{
			case MissionReward.Coins250: return 250;
			case MissionReward.Ruby1: return 1;
			default: return 0;
		}
	}

	private void CheckLevelUpReward()
	{
		if (missionSetsComplete.Count > 0)
		{
			MissionSetComplete missionSetComplete = missionSetsComplete[0];
			missionSetsComplete.RemoveAt(0);
			if (missionSetComplete.reward == MissionReward.Coins250)
			{
				coinsModel.IncreaseUserCoinAmount(missionSetComplete.rewardValue);
			}
			else if (missionSetComplete.reward == MissionReward.Ruby1)
			{
				premiumCurrencyModel.IncreasePlayerPremiumCurrency(missionSetComplete.rewardValue);
			}
			Messenger.Broadcast<MissionSetComplete>("LEVEL_UP_SCREEN", missionSetComplete);
		}
		else
		{
			// Only the game scene listens for it; elsewhere the check ends here.
			Messenger.Broadcast("GAME_OVER_SCREEN");
		}
	}
}
