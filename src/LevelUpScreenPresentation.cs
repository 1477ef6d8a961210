/*
 * Shows the mission-set-complete pop-up. It copies the set position and reward from the message,
 * notifies the view, then asks the pop-up system to show viewGameObject for five seconds.
 */
using UnityEngine;
using IoC;

public class LevelUpScreenPresentation : AbstractPresentation, IInitialize
{
	
	public GameObject viewGameObject{private get;set;}

	public int missionSetPosition {get; private set;}
	public int rewardValue {get; private set;}
	public MissionReward reward {get; private set;}
	
	public readonly string levelUpPropertyChanged = "levelUpPropertyChanged";
	
	public LevelUpScreenPresentation()
	{
	}
	
	public void OnInject()
	{
		PresentationEvents();
	}
	
	private void PresentationEvents()
	{
		Messenger.AddListener<MissionSetComplete>(GlobalMessages.LEVEL_UP_SCREEN, PopUpScreen);
	}
	
	private void PopUpScreen(MissionSetComplete missionSetComplete)
	{	
		// The values and the view update come before the pop-up broadcast, so the new reward is in
		// place when the pop-up appears.
		GetUpdatedValues(missionSetComplete);
		
		PopUpData popUpData;
		popUpData = new PopUpData();
		popUpData.popUp = viewGameObject;
		popUpData.length = 5f;
		
		popUpData.audioType = AudioType.MissionSetComplete;
		
		// ClosePopUp is passed to the pop-up system as its callback, and it broadcasts
		// CHECK_LEVEL_UP_REWARD.
		popUpData.callback = 	ClosePopUp;
		
		Messenger.Broadcast<PopUpData>(GlobalMessages.DISPLAY_POP_UP, popUpData);		
	}
	
	private void GetUpdatedValues(MissionSetComplete missionSetComplete)
	{
        missionSetPosition = missionSetComplete.missionSetPosition;

		reward = missionSetComplete.reward;
		rewardValue = missionSetComplete.rewardValue;	
		
		UpdateProperty(levelUpPropertyChanged);
	}
	
	private void ClosePopUp()
	{
		Messenger.Broadcast(GlobalMessages.CHECK_LEVEL_UP_REWARD);
	}
	
}
