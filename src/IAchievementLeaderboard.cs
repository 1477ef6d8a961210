/*
 * Abstracts achievements and leaderboards: it shows their screens, reports progress or scores, and
 * checks sign-in.
 */
using System;

public interface IAchievementLeaderboard
{
	void ShowAchievements();
	void SetAchievement( string achievementId, double progress );
	void ShowLeaderboard();
    void SetLeaderboardScore(Int32 score);
	bool GetSignedIn();
}
