/*
 * Adds the reward value for the current consecutive-login count to the user's coins, then marks
 * the daily reward as received.
 */
using UnityEngine;
using IoC;
using Command;

public class RewardPlayerCommand : ICommand 
{
	[Inject]
	public DailyRewardModel dailyRewardModel { private get; set; }
	[Inject]
	public CoinsModel coinModel { private get; set; }
	
	public void Execute()
	{
		int rewardValue = dailyRewardModel.GetRewardValue(dailyRewardModel.consecutiveLogins);
		coinModel.IncreaseUserCoinAmount(rewardValue);
		dailyRewardModel.DailyRewardReceived();
	}
}
