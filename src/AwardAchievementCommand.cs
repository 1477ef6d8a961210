/*
 * Reports each achievement id to IAchievementLeaderboard with the value 100d, at most once per
 * instance; later calls with an id already in the dictionary do nothing.
 */
using System.Collections.Generic;

using IoC;

using Command;

public class AwardAchievementCommand : ICommand {

	private Dictionary<string, bool> achievementsAwarded = new Dictionary<string, bool>();

	[Inject]
	public IAchievementLeaderboard achievementLeaderboard { private get; set; }

	public string achievement { private get; set; }

	public void Execute() {
		if( !achievementsAwarded.ContainsKey( achievement ) ) {
			achievementLeaderboard.SetAchievement( achievement, 100d );
			achievementsAwarded[achievement] = true;
		}
	}
}
