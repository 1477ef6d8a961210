/*
 * Drives the pause screen. It shows the score and current mission set, scales a bar by how many of
 * the three mission goals are done, and turns button clicks into messenger broadcasts. Start must
 * run first: it injects the models, caches the UILabel components and registers for SCORE_UPDATE,
 * MISSION_COMPLETE and MISSION_GOAL_COMPLETE, which keep the labels and bar current.
 * HolderToDisplay picks between the mission holder and the max-quest holder on every enable and on
 * each mission completion.
 */
using System.Collections;
using UnityEngine;
using IoC;

public class PauseScreenView : MonoBehaviour 
{	
	public GameObject score;
	public GameObject missionGoalTitle;
	
	public GameObject menuButton;
	public GameObject settingsButton;
	public GameObject resumeButton;
	public GameObject encyclopediaButton;
	
	public GameObject currentMultipler;
	public GameObject nextMultipler;
	public GameObject multiplierBar;

	public GameObject maxQuestHolder;
	public GameObject missionHolder;

	UILabel missionGoalTitleLabel;
	UILabel currentMultiplerLabel;
	UILabel nextMultiplerLabel;
	UILabel scoreLabel;

	/// <summary>
	/// Full bar width as first laid out, read once in Start; each finished goal adds a third of it.
	/// </summary>
	float barScaleX;

	[Inject]
	public ScoreModel scoreModel{private get;set;}
	[Inject]
	public MissionModel missionModel{private get;set;}
	
	public void Start()	
	{
		MonoInjection.Inject(this);
		SetUpLabels();
		Listeners();	
		PopingButtonUtil.Pop(resumeButton);
		barScaleX = multiplierBar.transform.localScale.x;
		BarScale();
		HolderToDisplay();
	}
	
	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		HolderToDisplay();
	}

	/// <summary>
	/// The mission holder shows while missionSetPosition is below the goal list count, e.g.
	/// position 2 with 5 sets; at or past the count the max-quest holder shows. Nothing changes
	/// before injection, as on the first OnEnable.
	/// </summary>
	void HolderToDisplay()
	{
		if(missionModel != null && MissionData.GetMissionGoals() != null)
		{
			int missionNumber = missionModel.missionSetPosition;
			if(missionNumber < MissionData.GetMissionGoals().Count)
			{
				maxQuestHolder.SetActive(false);
				missionHolder.SetActive(true);
			}
			else
			{
				maxQuestHolder.SetActive(true);
				missionHolder.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Takes an int so it matches the MISSION_GOAL_COMPLETE listener signature; the rescale itself
	/// runs in a coroutine.
	/// </summary>
	void BarScale(int val=0)
	{
		Coroutiner.StartCoroutine(ScaleBar());
	}

	IEnumerator ScaleBar()
	{
		// Defers reading the goal flags to the end of the frame.
		yield return new WaitForEndOfFrame();
		int count = 0;
		float widthPerGoal = barScaleX / 3;
		if(missionModel.GetMissionGoalComplete(0))
		{
			count ++;
		}
		if(missionModel.GetMissionGoalComplete(1))
		{
			count ++;
		}
		if(missionModel.GetMissionGoalComplete(2))
		{
			count ++;
		}
		// With a bar width of 0.6, two completed goals give 0.2 * 2 = 0.4; none gives 0 and all
		// three give the full width.
		float scale = (widthPerGoal * count);

		Vector3 barScale = multiplierBar.transform.localScale;
		multiplierBar.transform.localScale = new Vector3(scale,barScale.y,barScale.z);
	}

	void SetUpLabels()
	{
		scoreLabel = score.GetComponent<UILabel>();
		ScoreUpdate(scoreModel.score);
		missionGoalTitleLabel = missionGoalTitle.GetComponent<UILabel>();
		currentMultiplerLabel = currentMultipler.GetComponent<UILabel>();
		nextMultiplerLabel = nextMultipler.GetComponent<UILabel>();
		MissionCompleteUpdate();
	}

	void Listeners()
	{
		Messenger.AddListener<int>("SCORE_UPDATE", ScoreUpdate);
		Messenger.AddListener("MISSION_COMPLETE", MissionCompleteUpdate);
		Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", BarScale);
	}


	void MissionCompleteUpdate()
	{
		string mission = Localization.instance.Get("menuScreenMissionSet");

		// The stored position is zero-based, so position 0 shows as set 1 with multiplier x1, and
		// the next multiplier is one higher.
		missionGoalTitleLabel.text = mission + " " + (missionModel.missionSetPosition+1).ToString();
		currentMultiplerLabel.text = "x" + (missionModel.missionSetPosition+1).ToString();
		// Once the position reaches the number of mission sets there is no next multiplier, so a
		// dash is shown.
		if(missionModel.missionSetPosition >= MissionData.GetMissionGoals().Count)
		{
			nextMultiplerLabel.text = "-";
		}
		else
		{
			nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition+2).ToString();
		}
		HolderToDisplay();
	}

	void ScoreUpdate(int value)
	{
		// The number comes from the model, prefixed by the localized pauseMenuScore text and a
		// space.
		scoreLabel.text = Localization.instance.Get("pauseMenuScore") + " " + scoreModel.score.ToString();
	}

	void OnClickDelegate(GameObject obj)
	{
		if(UICamera.currentTouch.current != null)
		{
			GameObject go = UICamera.currentTouch.current;
			if(go == menuButton)
			{
				Messenger.Broadcast("QUIT_SCREEN");			
			}
			if(go == settingsButton)
			{
				Messenger.Broadcast("SETTINGS");
			}
			if(go == resumeButton)
			{
				ResumeButton();
			}
			if(go == encyclopediaButton)
			{
				Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
			}
		}
	}
	

	/// <summary>
	/// Resuming sends PAUSESCREEN_RESUME and then START_COUNTDOWN, in that order.
	/// </summary>
	void ResumeButton()
	{
		Messenger.Broadcast("PAUSESCREEN_RESUME");
		Messenger.Broadcast("START_COUNTDOWN");
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
