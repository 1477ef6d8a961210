/*
 * Shows one daily-reward slot whose 0-based day is set in the editor. It takes its amount from
 * DailyRewardModel and its look from the consecutive login count, and redraws whenever
 * DAILY_REWARD is broadcast.
 */
using UnityEngine;
using IoC;

public class DailyRewardPanelView : MonoBehaviour
{
	#region injections
	
	[Inject]
	public DailyRewardModel dailyRewardModel { private get; set; }

	#endregion

	#region Unity editor parameters

	public GameObject title;
	public GameObject rewardAmount;

	public GameObject backgroundGrey;
	public GameObject backgroundGreen;
	public GameObject backgroundSpecial;
	
	public int day;

	#endregion
	
	#region Private fields
	
	private UILabel titleLabel;
	private UILabel rewardAmountLabel;
	
	#endregion
	
	#region Mono methods
	
	public void Start()
	{
		MonoInjection.Inject( this );
		
		// The labels must be cached before SetUpDay, which writes to titleLabel.
		SetUpLabels();
		
		Listeners();
		
		SetUpDay();
	}
	
	private void SetUpLabels()
	{
		var amount = dailyRewardModel.GetRewardValue(day);
		
		rewardAmountLabel = rewardAmount.GetComponent<UILabel>();
		rewardAmountLabel.text = amount.ToString();
		
		titleLabel = title.GetComponent<UILabel>();
	}
	
	private void Listeners()
	{
		Messenger.AddListener("DAILY_REWARD" , SetUpDay);
	}

	private void SetUpDay()
	{
		// Slot 4 stays highlighted with the special background for every count of 4 or more; the
		// other slots light up only when the count equals their day.
		if(dailyRewardModel.consecutiveLogins >= 4 && day == 4)
		{
			RewardToday(true);
		}
		else if(dailyRewardModel.consecutiveLogins == day)
		{
			RewardToday();
		}
		else
		{
			NoReward();
		}
	}
	
	private void RewardToday(bool specialBackground = false)
	{
		backgroundGreen.SetActive(true);
		backgroundGrey.SetActive(false);
		
		titleLabel.text = Localization.instance.Get("dailyRewardToday");
		
		if(specialBackground)
		{
			backgroundSpecial.SetActive(true);
			backgroundGreen.SetActive(false);
			// The special look shows the gray background beneath the special one and hides the
			// green.
			backgroundGrey.SetActive(true);
		}
		else if (backgroundSpecial != null)
		{
			backgroundSpecial.SetActive(false);
		}
	}
	
	private void NoReward()
	{
		backgroundGreen.SetActive(false);
		
		if (backgroundSpecial != null)
		{
			backgroundSpecial.SetActive(false);
		}
		
		backgroundGrey.SetActive(true);
		
		// Days are 0-based, so slot 2 reads as the dictionary "dailyRewardDay" text followed by "
		// 3".
		titleLabel.text = Localization.instance.Get("dailyRewardDay") + " " + (day + 1);
	}
	#endregion
}
