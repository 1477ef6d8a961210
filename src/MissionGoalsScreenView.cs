/*
 * Mission goals screen that titles the current set, shows the current and next multipliers,
 * switches between the mission holder and the max-quest holder, and scales a progress bar by the
 * number of completed goals out of three. Start records the bar's full width before any scaling,
 * and every later scale is relative to that width. MISSION_COMPLETE refreshes the labels and
 * holders, and MISSION_GOAL_COMPLETE rescales the bar.
 */
using IoC;
using System.Collections;
using UnityEngine;

public class MissionGoalsScreenView : MonoBehaviour
{
    public GameObject menuButton, missionGoalTitle, currentMultipler, nextMultipler, multiplierBar, maxQuestHolder, missionHolder;

    private UILabel missionGoalTitleLabel, currentMultiplerLabel, nextMultiplerLabel;
	private float barScaleX;
	
    [Inject] public MissionModel missionModel { private get; set; }
    
    public void Start()
    {
        this.Inject();
        SetUpLabels();
        Listeners();
		// Must be read before the first BarScale shrinks the bar. Otherwise later widths would be
		// fractions of an already scaled bar.
		barScaleX = multiplierBar.transform.localScale.x;
		HolderToDisplay();
		BarScale();
    }
    
    public void OnEnable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        // On the first enable missionModel is still null and nothing happens. Start then calls
        // HolderToDisplay itself.
        HolderToDisplay();
    }

    private void HolderToDisplay()
    {        
        if (missionModel != null && MissionData.GetMissionGoals() != null)
        {
            int position = missionModel.missionSetPosition;
            // A position equal to or past the number of goal entries means every set is done, so
            // the max-quest holder is shown.
            if (position < MissionData.GetMissionGoals().Count)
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
    /// The int parameter lets this method serve as the MISSION_GOAL_COMPLETE listener. The goal
    /// index is ignored because all three goals are recounted.
    /// </summary>
    private void BarScale(int val = 0)
    {
        Coroutiner.StartCoroutine(ScaleBar());
    }
    
    private IEnumerator ScaleBar()
    {
        yield return new WaitForEndOfFrame();
        int count = 0;
        // Each of goals 0 to 2 adds one third of the full width. With a full width of 300 and two
        // goals complete, the bar is 200 wide.
        float widthPerGoal = barScaleX / 3f;
        if (missionModel.GetMissionGoalComplete(0)) { count++; }
        if (missionModel.GetMissionGoalComplete(1)) { count++; }
        if (missionModel.GetMissionGoalComplete(2)) { count++; }
        float scale = widthPerGoal * count;
        Vector3 barScale = multiplierBar.transform.localScale;
        multiplierBar.transform.localScale = new Vector3(scale, barScale.y, barScale.z);
    }

    private void SetUpLabels()
    {
        missionGoalTitleLabel = missionGoalTitle.GetComponent<UILabel>();
        currentMultiplerLabel = currentMultipler.GetComponent<UILabel>();
        nextMultiplerLabel = nextMultipler.GetComponent<UILabel>();
        MissionCompleteUpdate();
    }

    private void Listeners()
    {
        Messenger.AddListener("MISSION_COMPLETE", MissionCompleteUpdate);
        Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", BarScale);
    }
    
    private void MissionCompleteUpdate()
    {
        string missionSet = Localization.instance.Get("menuScreenMissionSet");
        // The position is zero-based, so position 1 shows set 2, current "x2" and next "x3".
        missionGoalTitleLabel.text = missionSet + " " + (missionModel.missionSetPosition + 1).ToString();
        currentMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 1).ToString();
        // Once every set is complete there is no next multiplier, so a dash is shown. The mission
        // data may not be stored yet, as HolderToDisplay allows for too.
        if (MissionData.GetMissionGoals() != null && missionModel.missionSetPosition >= MissionData.GetMissionGoals().Count)
        {
            nextMultiplerLabel.text = "-";
        }
        else
        {
            nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 2).ToString();
        }
        HolderToDisplay();
    }
    
    private void OnClickDelegate(GameObject obj)
    {
        // The implicit bool conversion on a Unity object is false both for null and for a
        // destroyed object.
        if (UICamera.currentTouch.current && this.enabled)
        {
            GameObject selected = UICamera.currentTouch.current;
            if (selected == menuButton)
            { 
                Messenger.Broadcast("MENU_SCREEN");
            }
        }  
    }
    
    public void OnDisable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
    }
}
