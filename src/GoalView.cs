/*
 * Shows one mission goal, chosen by the goal index, with its title, progress text, a tick once it
 * is done, and a skip button that asks for a soft-currency payment. Start injects the model, fills
 * the labels and subscribes to messenger events. Mission data changes, goal completions and goal
 * data updates each trigger a refresh, and OnEnable also refreshes once the model has been
 * injected. Every refresh runs as a coroutine that waits for the end of the frame before it reads
 * the model. The complete flag is shared state: it is set from the model on each data refresh and
 * by completion events, and it decides whether the tick or the skip button shows and whether
 * progress text is written.
 */
using IoC;
using System.Collections;
using UnityEngine;

public class GoalView : MonoBehaviour
{
    /// <summary>
    /// When true, the skip holder stays hidden for an unfinished goal, so skipping is offered only
    /// outside a game.
    /// </summary>
    public bool inGame;
    /// <summary>
    /// Index of the mission goal this view shows. Events that carry any other goal index are
    /// ignored.
    /// </summary>
    public int goal;
    public GameObject title, description, goalTick, goalSkipHolder, goalSkipButton, goalValue;
    
    private UILabel titleLabel, descriptionLabel, goalValueLabel;
    private  MissionGoal missionGoal;
    private  bool complete;

    [Inject] public MissionModel missionModel { private get; set; }

    public void Start()
    {
        // Injection has to come before SetUpLabels, because SetUpLabels reads
        // missionModel.skipGoalCost.
        this.Inject();
        SetUpLabels();
        Listeners();
    }

    public void OnEnable()
    {
        // Every click anywhere reaches OnClickDelegate through the shared generic handler.
        // OnDisable removes the handler so a hidden view stops reacting.
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        // On the first enable, OnEnable runs before Start, so missionModel is still null here and
        // Listeners does the first refresh.
        if (missionModel != null)
        {
            MissionDataSet();
        }
    }

    private void SetUpLabels()
    {
        titleLabel = title.GetComponent<UILabel>();
        descriptionLabel = description.GetComponent<UILabel>();
        goalValueLabel = goalValue.GetComponent<UILabel>();
        goalValueLabel.text = missionModel.skipGoalCost.ToString();
    }
    
    private void Listeners()
    {
        Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", MissionGoalComplete);
        Messenger.AddListener("MISSION_DATA_SET", MissionDataSet);
        // Refreshes once straight away so the view is filled without waiting for a
        // MISSION_DATA_SET broadcast.
        MissionDataSet();
        Messenger.AddListener<int>("MISSION_GOAL_DATA_HAS_BEEN_SET", UpdateDescription);
    }
    
    private void MissionDataSet()
    {
        Coroutiner.StartCoroutine(SetMissionData());
    }

    private IEnumerator SetMissionData()
    {
        // Deferring the read to the end of the frame lets changes made to the model later in the
        // same frame show up.
        yield return new WaitForEndOfFrame();
        if (MissionData.GetMissionGoals() != null)
        {
            complete = missionModel.GetMissionGoalComplete(goal);
            int position = missionModel.missionSetPosition;
            // If the position is equal to or past the number of entries in the goal list, every
            // set is done. For example, with 10 entries and position 10 the view shows "Max
            // Level!".
            if (position < MissionData.GetMissionGoals().Count)
            {
                missionGoal = missionModel.GetCurrentMissionGoal(goal);
                titleLabel.text = missionModel.GetTextForMisison(missionGoal);
                // UpdateDescription starts a second coroutine, so the progress text is written one
                // end of frame after the title.
                UpdateDescription(goal);
                UpdateSkipTick(goal);
            }
            else
            {
                titleLabel.text = "Max Level!";
                descriptionLabel.text = string.Empty;
                goalTick.SetActive(false);
                goalSkipHolder.SetActive(false);
            }
        }
    }
    
    private void UpdateDescription(int currentGoal)
    {
        Coroutiner.StartCoroutine(DescriptionUpdate(currentGoal));
    }

    private IEnumerator DescriptionUpdate(int currentGoal)
    {
        yield return new WaitForEndOfFrame();
        // The goal index from the event is compared, so only the view that shows that goal
        // rewrites its text.
        if (currentGoal == goal)
        {
            int score = missionModel.GetCurrentMissionData(goal);
            int amount = missionGoal.amount;
            // The score is clamped to the target. A score of 7 against an amount of 5 shows 5 out
            // of 5.
            if (score > amount)
            {
                score = amount;
            }
            // For a completed goal this is skipped, which keeps the text that UpdateSkipTick
            // cleared.
            if (!complete)
            {
                string outOf = Localization.instance.Get("missionGoalOutOf");
                // The localized format receives the score and the amount as its first and second
                // arguments.
                descriptionLabel.text = string.Format(outOf, score.ToString(), amount.ToString());
            }
        }
    }
    
    private void MissionGoalComplete(int currentGoal)
    {
        // Only the matching view marks itself complete. UpdateSkipTick also filters by index, so
        // for any other goal nothing changes.
        if (currentGoal == goal)
        {
            complete = true;
        }
        UpdateSkipTick(currentGoal);
    }

    private void UpdateSkipTick(int currentGoal)
    {
        if (currentGoal == goal)
        {
            if (complete)
            {
                goalTick.SetActive(true);
                goalSkipHolder.SetActive(false);
                descriptionLabel.text = string.Empty;
            }
            else
            {
                goalTick.SetActive(false);
                goalSkipHolder.SetActive(!inGame);
            }
        }
    }
    
    private void OnClickDelegate(GameObject obj)
    {
        // Reacts only while the component is enabled and the touch is over some object.
        if (UICamera.currentTouch.current != null && this.enabled)
        {
            GameObject selected = UICamera.currentTouch.current;
            if (selected == goalSkipButton)
            { 
                SkipGoal();
            }
        }
    }
    
    private void SkipGoal()
    {
        InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
        paymentDetails.callbackMessage = "MISSION_SKIP";
        paymentDetails.paymentType = InternalPaymentType.SoftCurrency; 
        paymentDetails.paymentAmount = missionModel.skipGoalCost;
        // The goal index goes in as the payment data, together with the MISSION_SKIP callback
        // message.
        paymentDetails.data = goal;
        Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails); 
    }
    
    public void OnDisable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
    }
}
