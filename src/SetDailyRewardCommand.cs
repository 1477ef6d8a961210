/*
 * Decides what follows SCREENS_SET. A due daily reward updates the login streak and broadcasts
 * DAILY_REWARD; otherwise the title screen is shown.
 */
using UnityEngine;
using IoC;
using Command;

public class SetDailyRewardCommand : ICommand
{
	[Inject]
	public DailyRewardModel model { private get; set; }

	public void Execute()
	{
		if(model.DisplayDailyReward())
		{
			// A broken streak resets consecutiveLogins to 0, not 1.
			if(model.ConsecutiveLogin())
			{
				model.consecutiveLogins += 1;
			}
			else
			{
				model.consecutiveLogins = 0;
			}

			Messenger.Broadcast("DAILY_REWARD");
		}
		else if(model.lastLoggedIn == 0)
		{
			model.lastLoggedIn = model.CurrentTime();
			Messenger.Broadcast("TITLE_SCREEN");
		}
		else
		{
			Messenger.Broadcast("TITLE_SCREEN");
		}
	}
}
