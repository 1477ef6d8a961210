/*
 * When injected, subscribes the daily reward check to SCREENS_SET. It also subscribes the coin
 * payout to DAILY_REWARD, which the check broadcasts when a reward is due.
 */
using UnityEngine;
using IoC;
using Command;

public class DailyRewardController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		ICommand setDailyReward = commandFactory.Build<SetDailyRewardCommand>();
		Messenger.AddListener("SCREENS_SET", setDailyReward.Execute);

		ICommand rewardPlayer = commandFactory.Build<RewardPlayerCommand>();
		Messenger.AddListener("DAILY_REWARD", rewardPlayer.Execute);
	}
}
