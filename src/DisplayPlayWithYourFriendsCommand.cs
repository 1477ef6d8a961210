/*
 * Broadcasts PLAY_WITH_YOUR_FRIENDS and stores the current time as the last reminder only when
 * three conditions hold: leaderboardPreviousLogin is false, playTutorial is false, and at least 48
 * whole hours have passed since the last reminder.
 */
using System;

public class DisplayPlayWithYourFriendsCommand : Command.ICommand
{
	[IoC.Inject]
	public LeaderboardModel leaderboardModel { private get; set; }

	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public void Execute()
	{
		if (!leaderboardModel.leaderboardPreviousLogin && !permanentDataService.playTutorial && 
			HoursSinceLastDisplayPlayWithFriends() >= 48)
		{
			permanentDataService.lastPlayWithFriendsReminder = CurrentTime();
			Messenger.Broadcast("PLAY_WITH_YOUR_FRIENDS");
		}
	}
	
	public int HoursSinceLastDisplayPlayWithFriends()
	{
		int now = CurrentTime();
		// Integer division truncates: 172799 seconds becomes 2879 minutes and then 47 hours, so
		// the 48-hour check first passes at 172800 seconds.
		int elapsedSeconds = now - permanentDataService.lastPlayWithFriendsReminder;
		int elapsedMinutes = elapsedSeconds / 60;
		int elapsedHours = elapsedMinutes / 60;

		return elapsedHours;
	}
	
	public int CurrentTime()
	{
		// Whole seconds since the Unix epoch, read from the local clock and truncated to int.
		return (int)DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
	}
}
