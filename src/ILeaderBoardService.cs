/*
 * Loads a leaderboard, optionally forcing a login, and saves or posts an Int32 score.
 */
using System;

public interface ILeaderBoardService
{
	void LoadLeaderBoard( bool forceLogin );
	void SaveScore( Int32 score );
	void PostScoreToWall( Int32 score );
}
