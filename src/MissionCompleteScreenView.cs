/*
 * Shows in-game popups for completed mission goals and completed mission sets by broadcasting
 * DISPLAY_POP_UP with the panel, duration and sound. Goal completions are queued as text. Only the
 * first is shown directly, and each popup's callback removes the shown entry and shows the next,
 * so the popups appear one after another. The multiplier label tracks missionSetPosition + 1 and
 * is refreshed on MULTIPLIER_UPDATE and before the set-complete popup.
 */
using IoC;
using System.Collections.Generic;
using UnityEngine;

public class MissionCompleteScreenView : MonoBehaviour
{
    public GameObject missionPanel, missionPanelText, missionSetCompletePanel, missionSetCompleteMultiplier;
    
    private UILabel missionPanelLabel, missionSetCompleteMultiplierLabel;
    /// <summary>
    /// Queue of goal texts. Its head is the text currently on screen.
    /// </summary>
    private List<string> missionGoalStrings = new List<string>();

    [Inject] public MissionModel missionModel { private get; set; }
    [Inject] public ScoreModel scoreModel { private get; set; }

    public void Start()
    {
        this.Inject();
        SetUpLabels();
        Listeners();
    }

    private void SetUpLabels()
    {
        missionSetCompleteMultiplierLabel = missionSetCompleteMultiplier.GetComponent<UILabel>();
        missionPanelLabel = missionPanelText.GetComponent<UILabel>();
        MultiplierUpdate();
    }

    private void Listeners()
    {
        Messenger.AddListener("MULTIPLIER_UPDATE", MultiplierUpdate);
        Messenger.AddListener("MISSION_COMPLETE", DisplayMissionSetComplete);
        Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", DisplayMissionGoalComplete);
    }

    private void MultiplierUpdate()
    {
        // The position is zero-based, so position 0 shows "x1".
        string multiplierString = "x" + (missionModel.missionSetPosition + 1).ToString();
        missionSetCompleteMultiplierLabel.text = multiplierString;
    }

    private void DisplayMissionSetComplete()
    {
        // Refreshes first so the set-complete popup shows the current multiplier.
        MultiplierUpdate();
        PopUpData popUpData = new PopUpData();
        popUpData.popUp = missionSetCompletePanel;
        popUpData.length = 2.4f;
        popUpData.audioType = AudioType.MissionSetComplete;
        Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
    }

    private void DisplayMissionGoalComplete(int goal)
    {
        // Only completions caused by adding mission data are announced. Other kinds of data change
        // are ignored.
        if (missionModel.missionDataChange == MissionDataChange.CHANGE_MISSION_ADD_DATA)
        {
            MissionGoal missionGoal = missionModel.GetCurrentMissionGoal(goal);
            string missionText = missionModel.GetTextForMisison(missionGoal);
            missionGoalStrings.Add(missionText);
            // A count of 1 means the queue was empty and no popup is showing. Otherwise the
            // running callback chain will reach the new entry. For example, with two goals
            // completing together, the first is shown, its callback removes it and shows the
            // second, and the second callback empties the queue.
            if (missionGoalStrings.Count == 1)
            {
                DisplayPopUp();
            }
        }
    }

    private void DisplayPopUp()
    {
        // An empty queue ends the callback chain.
        if (missionGoalStrings.Count > 0)
        {
            missionPanelLabel.text = missionGoalStrings[0];
            PopUpData popUpData = new PopUpData();
            popUpData.popUp = missionPanel;
            popUpData.length = 2.4f;
            popUpData.audioType = AudioType.MissionGoalComplete;
            popUpData.callback = RemoveAndDisplayPopUp;
            Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
        }
    }
    
    private void RemoveAndDisplayPopUp()
    {
        missionGoalStrings.RemoveAt(0);
        DisplayPopUp();
    }
}
