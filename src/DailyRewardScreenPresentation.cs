/*
 * Shows the daily-reward screen on DAILY_REWARD, logging DAILY_REWARDS_SCREEN to analytics first,
 * and deactivates that screen whenever TITLE_SCREEN is broadcast.
 */
using UnityEngine;
using IoC;

public class DailyRewardScreenPresentation : IInitialize {

	
	[Inject]
	public ScreenModel model {private get;set;}
	
	
	[Inject]
	public IAnalytics analytics {private get;set;}
	
	public DailyRewardScreenPresentation(){
	}
	
	public void OnInject()
	{
		Messenger.AddListener(GlobalMessages.DAILY_REWARD, DisplayDailyRewards);
		
		Messenger.AddListener(GlobalMessages.TITLE_SCREEN, HideDailyRewards);
	}
	
	private void DisplayDailyRewards(){
		analytics.LogEvent(GlobalMessages.DAILY_REWARDS_SCREEN);
		model.SetCurrentScreenActive(model.dailyRewardScreen); 
	}
	
	private void HideDailyRewards(){

		model.dailyRewardScreen.SetActive(false); 	
	}
	
	
}
