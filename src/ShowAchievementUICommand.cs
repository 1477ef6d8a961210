/*
 * Execute forwards to ShowAchievements on the injected IAchievementLeaderboard.
 */
using IoC;
using Command;

public class ShowAchievementUICommand : ICommand {

	[Inject]
	public IAchievementLeaderboard achievementLeaderboard { private get; set; }

	public void Execute() {
		achievementLeaderboard.ShowAchievements();
	}
}
