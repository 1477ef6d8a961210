/*
 * Execute forwards to ShowLeaderboard on the injected IAchievementLeaderboard.
 */
using IoC;
using Command;

public class ShowAchievementLeaderBoardCommand : ICommand {

	[Inject]
	public IAchievementLeaderboard achievementLeaderboard { private get; set; }

	public void Execute() {
		achievementLeaderboard.ShowLeaderboard();
	}
}
