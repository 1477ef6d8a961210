/*
 * Bridges the game's Messenger bus and a GameFacebook instance. OnInject creates and initialises
 * the wrapper, subscribes to its events and registers Messenger listeners, and CleanUp undoes all
 * of that on SCENE_CHANGE and drops the wrapper. Requests arrive as Messenger messages and are
 * passed to the wrapper. Its callbacks write results into LeaderboardModel and answer with
 * broadcasts. When the player's remote score loads, a higher local best is pushed before the
 * leaderboard is requested.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class FacebookLeaderBoardService : IInitialize, ILeaderBoardService
{
	public GameFacebook leaderboard;

	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	[Inject]
	public LeaderboardModel leaderboardModel { private get; set; }
	
	public void OnInject()
	{
		leaderboard = new GameFacebook();
		leaderboard.Init();
		leaderboard.leadBoardLoaded += LeaderBoardLoaded;
		leaderboard.loginSuccess += LoginSuccess;
		leaderboard.dataNotLoaded += DataNotLoaded;
		leaderboard.playerScoreLoaded += ScoreLoaded;
		// Copied once at injection; nothing in this class updates it afterwards.
		leaderboardModel.loggedIn = leaderboard.loggedIn;
		
		Messenger.AddListener("SCENE_CHANGE", CleanUp);
		Messenger.AddListener("LEADERBOARD_LOGIN", Login);
		Messenger.AddListener<bool>("GET_LEADERBOARD", LoadLeaderBoard);
		Messenger.AddListener<int>("ADD_LEADBOARD_SCORE", SaveScore);
		Messenger.AddListener<int>("POST_SCORE_TO_FACEBOOK_WALL", PostScoreToWall);
	}
	
	public void Login()
	{
		leaderboard.Login();
	}
	
	private void LoginSuccess()
	{
		leaderboardModel.leaderboardPreviousLogin = true;
	}
	
	private void ScoreLoaded()
	{
		leaderboardModel.userId = leaderboard.currentId;
		// Pushes the local best only when it beats the remote one: remote 80 and local 120 sends
		// 120, which GameFacebook.SaveScore posts because 120 also beats its cached 80.
		if(leaderboard.bestScore < scoreModel.bestScore)
		{
			SaveScore(scoreModel.bestScore);
		}
		LoadLeaderBoard(false);
	}
	
	public void LoadLeaderBoard(bool forceLogin)
	{
		if(leaderboard.loggedIn || forceLogin)
		{
			leaderboard.GetLeaderBoard(forceLogin);
		}
		else
		{
			Messenger.Broadcast("NOT_LOGGED_IN");
		}
	}
	
	private void LeaderBoardLoaded(List<LeaderBoardData> data)
	{
		// An ascending sort followed by Reverse puts the highest first, so scores 5, 20, 10 become
		// 20, 10, 5.
		data.Sort((s1,s2) => s1.score.CompareTo(s2.score));
		data.Reverse();
		leaderboardModel.leaderBoardData = data;
		Messenger.Broadcast("LEADERBOARD_LOADED");
	}
	
	private void DataNotLoaded()
	{
		Messenger.Broadcast("DATA_NOT_LOADED");
	}
	
	public void SaveScore(int score)
	{
		if(leaderboard.loggedIn)
		{
			leaderboard.SaveScore(score);
		}
		else
		{
			Messenger.Broadcast("NOT_LOGGED_IN");
		}
	}
	
	public void PostScoreToWall(int score)
	{
		leaderboard.PostScoreToWall(score);
	}
	
	private void CleanUp()
	{
		leaderboard.leadBoardLoaded -= LeaderBoardLoaded;
		leaderboard.dataNotLoaded -= DataNotLoaded;
		leaderboard.loginSuccess -= LoginSuccess;
		leaderboard.playerScoreLoaded -= ScoreLoaded;
		leaderboard.CleanUp();
		Messenger.RemoveListener("SCENE_CHANGE", CleanUp);
		Messenger.RemoveListener("LEADERBOARD_LOGIN", Login);
		Messenger.RemoveListener<bool>("GET_LEADERBOARD", LoadLeaderBoard);
		Messenger.RemoveListener<int>("ADD_LEADBOARD_SCORE", SaveScore);
		Messenger.RemoveListener<int>("POST_SCORE_TO_FACEBOOK_WALL", PostScoreToWall);		
		leaderboard = null;
	}
}
