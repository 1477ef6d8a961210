/*
 * Drives the full leaderboard screen, which opens on LEADER_BOARD_SCREEN and closes on
 * TITLE_SCREEN. Loaded rows or a not-loaded signal reach the view by property key. The buttons
 * broadcast requests for data, a connect, friend invites or a return to the title.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class LeaderBoardScreenPresentation : AbstractPresentation, IInitialize
{
	
	[Inject]
	public  LeaderboardModel leaderboardModel { private get;set;}
	
	public  List<GameObject> panelObjects {get; private set;}
	
	public readonly string leaderBoardDataChanged = "leaderBoardDataChanged";
	public List<LeaderBoardData> leaderBoard {get; private set;}
	
	public readonly string dataNotLoaded = "dataNotLoaded";
	
	public LeaderBoardScreenPresentation()
	{
	}
	
	public void OnInject()
	{
		Messenger.AddListener(GlobalMessages.LEADER_BOARD_SCREEN, DisplayScreen);			
		
		Messenger.AddListener(GlobalMessages.TITLE_SCREEN, HideScreen);
		
		// panelObjects stays null until OnInject runs.
		panelObjects = new List<GameObject>();
		
		Listeners();
		
	}

	protected override void SetScreen()
	{
		
		analyticsScreen = GlobalMessages.LEADER_BOARD_SCREEN;
		screen = screenModel.leaderBoardScreen;
	}
	
	private void Listeners()
	{
		Messenger.AddListener(GlobalMessages.LEADERBOARD_LOADED, LeaderBoardLoaded);
		Messenger.AddListener(GlobalMessages.DATA_NOT_LOADED, DataNotLoaded);	
		// A not-logged-in message is handled exactly like a failed load.
		Messenger.AddListener(GlobalMessages.NOT_LOGGED_IN, DataNotLoaded);	
	}
	
	private void LeaderBoardLoaded()
	{
		// leaderBoard refers to the model's own list, so any later change made through the model
		// is visible here.
		leaderBoard = leaderboardModel.leaderBoardData;
		UpdateProperty(leaderBoardDataChanged);
	}
	
	private void DataNotLoaded()
	{		
		UpdateProperty(dataNotLoaded);
	}
		
	public void LoadLeaderBoard()
	{
		Messenger.Broadcast<bool>(GlobalMessages.GET_LEADERBOARD, false);
	}
		
	public void BackButton()
	{
		Messenger.Broadcast(GlobalMessages.TITLE_SCREEN);
	}
	
	public void ConnectButton()
	{
		Messenger.Broadcast<bool>(GlobalMessages.GET_LEADERBOARD, true);
	}
	
	public void InviteButton()
	{
		Messenger.Broadcast(GlobalMessages.INVITE_FRIENDS);
	}
}
