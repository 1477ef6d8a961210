/*
 * Feeds the in-game leaderboard widget. It copies the next-higher player and the score gap from
 * the leaderboard model when their messages arrive, and notifies the view by property key. A hide
 * message is passed on as a key that carries no data.
 */
using UnityEngine;
using IoC;

public class GameLeaderBoardScreenPresentation : AbstractPresentation
	, IInitialize
{

	
	[Inject]
	public LeaderboardModel leaderboardModel {private get;set;}
	
	[Inject]
	public ScoreModel scoreModel {private get;set;}
	
	public GameObject leaderBoardHolder {private get;set;}
	
	public readonly string playerWithHigherScoreChanged = "playerWithHigherScoreChanged";
	public LeaderBoardData playerWithHigherScore {get; private set;}
	
	
	public readonly string playerScoreChanged = "playerScoreChanged";
	public int playerScore {get;private set;}
	
	public readonly string leaderBoardHide = "leaderBoardHide";
	
	public GameLeaderBoardScreenPresentation()
	{
	}
	
	public void OnInject()
	{
		Messenger.AddListener(GlobalMessages.GAME_LEADERBOARD_SCORE_DIFFERENCE, ScoreDifference);
		
		Messenger.AddListener(GlobalMessages.PLAYER_WITH_NEXT_HIGHEST_SCORE, CreateLeaderBoardActor);
		
		Messenger.AddListener(GlobalMessages.HIDE_GAME_LEADERBOARD, HideGameLeaderBoard);

		// Leaderboard data is requested only after the three listeners are added, so the replies
		// can reach them. The leaderboard screen's connect button sends the same request with
		// true.
		Messenger.Broadcast<bool>(GlobalMessages.GET_LEADERBOARD, false);
	}
	
	private void CreateLeaderBoardActor()
	{
		playerWithHigherScore = leaderboardModel.playerWithNextHighestScore;
		UpdateProperty(playerWithHigherScoreChanged);
	}
	
	private void ScoreDifference()
	{
		playerScore = leaderboardModel.playerScoreDifferenceWithNextHighestScore;
		UpdateProperty(playerScoreChanged);
	}
	
	private void HideGameLeaderBoard()
	{
		UpdateProperty(leaderBoardHide);
	}


	
}
