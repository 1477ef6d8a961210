/*
 * Shows a siege banner and a live kill counter for siege areas. A SIEGE_AREA message adds three
 * temporary listeners. At END_AREA_MOVEMENT the banner pops up with the kills needed and the
 * counter appears 2.6 seconds later. AREA_KILLS_UPDATED refreshes the counter, and CLEAN_UP_AREA
 * removes the listeners and shrinks the counter away. The counter shows the kills still needed and
 * never goes below zero.
 */
using UnityEngine;
using System.Collections;
using IoC;

public class SiegeAreaScreenView : MonoBehaviour 
{	
	public GameObject siegeHolder;
	public GameObject siegeText;
	public GameObject siegeCounterHolder;
	public GameObject siegeCounterText;
	UILabel siegeLabel;
	UILabel siegeCounterLabel;
	
	[Inject]
	public AreaModel areaModel{private get;set;}
	[Inject]
	public IGenerateAreaModel generateAreaModel{private get;set;}
	
	public void Start()	
	{
		MonoInjection.Inject(this);
		siegeHolder.SetActive(false);
		siegeCounterHolder.SetActive(false);
		SetUpLabels();
		Listeners();
	}
	
	void SetUpLabels()
	{
		siegeLabel = siegeText.GetComponent<UILabel>();
		siegeCounterLabel = siegeCounterText.GetComponent<UILabel>();
	}
	
	void Listeners()
	{
		Messenger.AddListener("SIEGE_AREA", SiegeArea);
	}
	
	void SiegeArea()
	{
		// These listeners are added on every SIEGE_AREA; each removes itself when its siege is done.
		Messenger.AddListener("END_AREA_MOVEMENT", DisplaySiegeAreaHolder);
		Messenger.AddListener("AREA_KILLS_UPDATED", SiegeCounterUpdate);
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", RemoveSiegeCounter);
	}
	
	void DisplaySiegeAreaHolder()
	{
		// Removed first so the banner shows once per siege, even if area movement ends again.
		Messenger.RemoveListener("END_AREA_MOVEMENT", DisplaySiegeAreaHolder);
		SiegeLabelText();
		PopUpData popUpData;
		popUpData = new PopUpData();
		popUpData.popUp = siegeHolder;
		popUpData.length = 2.4f;
		popUpData.audioType = AudioType.BannerAppear;
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
		StartCoroutine(DisplaySiegeCounter());
		StartCoroutine(SiegeCounterAmount());
	}
	
	IEnumerator DisplaySiegeCounter()
	{
		// Waits slightly longer than the banner's 2.4-second display length.
		yield return new WaitForSeconds(2.6f);
		siegeCounterHolder.SetActive(true);
		// Starting at 0.9 scale and tweening to full size over 0.1 seconds gives the counter a
		// small pop as it appears.
		siegeCounterHolder.transform.localScale = new Vector3(0.9f,0.9f,1f);
		TweenScale.Begin(siegeCounterHolder, 0.1f, Vector3.one);
		SiegeCounterUpdate();
	}
	
	void SiegeLabelText()
	{
		string base_text = Localization.instance.Get("gameSiegeLabel");
		string kills = generateAreaModel.GetKillsNeedeToEndCurrentArea().ToString();
		// The kill count goes into the first format placeholder of the localized text.
		siegeLabel.text = string.Format(base_text, kills);
	}
	
	void SiegeCounterUpdate()
	{
		StartCoroutine(SiegeCounterAmount());
	}
	
	IEnumerator SiegeCounterAmount()
	{
		yield return new WaitForEndOfFrame();
		// For example, 20 kills needed with 23 made gives -3, which is clamped to 0.
		int counter = areaModel.killsNeededToEndArea - areaModel.areaCurrentKills;
		counter = counter < 0 ? 0 : counter;
		siegeCounterLabel.text = counter.ToString();
	}
	
	void RemoveSiegeCounter(AllowDropCoins allowDropCoins)
	{
		Messenger.RemoveListener("AREA_KILLS_UPDATED", SiegeCounterUpdate);
		Messenger.RemoveListener<AllowDropCoins>("CLEAN_UP_AREA", RemoveSiegeCounter);
		Vector3 scaleTo = new Vector3(0.9f,0.9f,1f);
		// The holder is deactivated only after the shrink tween finishes, so it visibly shrinks
		// first.
		TweenScale.Begin(siegeCounterHolder, 0.1f, scaleTo).onFinished = delegate(UITweener tween) 
		{
			siegeCounterHolder.SetActive(false);
		};
	}
}
