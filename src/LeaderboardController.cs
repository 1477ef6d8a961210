using System.Collections.Generic;
using IoC;

/// <summary>
/// Sends the best score to the leaderboard service when a game ends, and keeps the in-game
/// leaderboard on the friend with the next higher score: who it is when the leaderboard loads or
/// the score passes them, how far ahead they are as the score changes, and hidden when nobody is
/// left above.
/// </summary>
public class LeaderboardController : IInitialize
{
	[Inject]
	public LeaderboardModel leaderboardModel { private get; set; }

	[Inject]
	public ScoreModel scoreModel { private get; set; }

	private bool playerAbove;

	public void OnInject()
	{
		Messenger.AddListener("END_GAME", AddLeaderboardScore);
		Messenger.AddListener("LEADERBOARD_LOADED", LeaderboardLoaded);
		Messenger.AddListener<int>("SCORE_UPDATE", ScoreUpdate);
	}

	/// <summary>
	/// The best score, which already holds this game's score when it is a new best; the service only
	/// posts a score above the one it holds.
	/// </summary>
	private void AddLeaderboardScore()
	{
		Messenger.Broadcast<int>("ADD_LEADBOARD_SCORE", scoreModel.bestScore);
	}

	private void LeaderboardLoaded()
	{
		FindPlayerWithNextHighestScore(scoreModel.score);
	}

	/// <summary>
	/// The leaderboard is sorted highest first, so the last other player above the score is the
	/// closest one.
	/// </summary>
	private void FindPlayerWithNextHighestScore(int score)
	{
		playerAbove = false;
		List<LeaderBoardData> leaderBoardData = leaderboardModel.leaderBoardData;
		for (int i = 0; i < leaderBoardData.Count; i++)
		{
			if (leaderBoardData[i].id != leaderboardModel.userId && leaderBoardData[i].score > score)
			{
				leaderboardModel.playerWithNextHighestScore = leaderBoardData[i];
				playerAbove = true;
			}
		}

		if (playerAbove)
		{
			Messenger.Broadcast("PLAYER_WITH_NEXT_HIGHEST_SCORE");
		}
		else
		{
			Messenger.Broadcast("HIDE_GAME_LEADERBOARD");
		}
	}

	private void ScoreUpdate(int score)
	{
		if (playerAbove)
		{
			if (score >= leaderboardModel.playerWithNextHighestScore.score)
			{
				FindPlayerWithNextHighestScore(score);
			}
			else
			{
				leaderboardModel.playerScoreDifferenceWithNextHighestScore = leaderboardModel.playerWithNextHighestScore.score - score;
				Messenger.Broadcast("GAME_LEADERBOARD_SCORE_DIFFERENCE");
			}
		}
	}
}
