/*
 * Shows the cost of skipping one mission goal, or a completed state, and sends a soft-currency
 * payment request when its button is pressed. The panel checks its goal once in Start, again on
 * each MISSION_GOAL_COMPLETE for that goal, and on each MISSION_DATA_SET. The check runs at the
 * end of the frame and switches the label, coin sprite and button between two layouts. Clicks come
 * through the generic event handler subscribed in OnEnable, and allowButton and canPress together
 * gate each payment.
 */
using UnityEngine;
using System;
using System.Collections;
using IoC;

public class GoalSkipPanelView : MonoBehaviour {

	public GameObject 			currencyCost;
	public GameObject 			currencyButton;
	public GameObject 			coinSprite;

	/// <summary>
	/// Index of the goal this panel stands for; completion messages for other indexes are ignored,
	/// and it is sent as the payment's data.
	/// </summary>
	public int 					goal;

	UILabel 					coinsCostLabel;
	Color 						originalColour = Color.black;
	/// <summary>
	/// Cleared by GoalComplete and set again by GoalNotComplete; clicks only pay while it is true.
	/// </summary>
	bool 						allowButton = true;
	bool 						canPress = true;

	[Inject]
	public MissionModel 		missionModel 					{ private get; set; }

	[Inject]
	public LanguageModel		languageModel 					{ private get; set; }

	public void Start() {
		MonoInjection.Inject(this);
		SetUpLabels();
		Listeners();
	}

	public void OnEnable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	void SetUpLabels() {
		coinsCostLabel = currencyCost.GetComponent<UILabel>();
	}

	void Listeners() {
		Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", MissionGoalComplete);
		// Evaluates at once so the panel shows the right state without waiting for a message.
		MissionGoalComplete(goal);
		Messenger.AddListener("MISSION_DATA_SET", MissionDataSet);
	}

	void MissionGoalComplete(int currentGoal) {
		// Completion broadcasts carry a goal index, e.g. with goal 2 a message for goal 1 does
		// nothing.
		if(currentGoal == goal) {
			Coroutiner.StartCoroutine(CompleteGoal(currentGoal));
		}
	}

	IEnumerator CompleteGoal(int currentGoal) {
		// Reads the model at the end of the frame rather than inside the broadcast that triggered
		// it.
		yield return new WaitForEndOfFrame();
		bool complete = missionModel.GetMissionGoalComplete(goal);
		int position = missionModel.missionSetPosition;
		// A set position at or past the goal list's count also counts as completed; when the list
		// is null, only the goal's own flag decides.
		if(complete || (MissionData.GetMissionGoals() != null && position >= MissionData.GetMissionGoals().Count)) {
			GoalComplete();
		} else {
			GoalNotComplete();
		}
	}

	void MissionDataSet() {
		MissionGoalComplete(goal);
	}

	void GoalComplete() {
		coinsCostLabel.text = Localization.instance.Get("completed");
		coinsCostLabel.font = languageModel.defaultFont;
		allowButton = false;
		coinsCostLabel.pivot = UIWidget.Pivot.Center;
		Vector3 labelPosition = coinsCostLabel.transform.localPosition;
		// Centres the label at x 0, keeping y and z, because the coin sprite is hidden below.
		coinsCostLabel.transform.localPosition = new Vector3(0, labelPosition.y, labelPosition.z);
		coinsCostLabel.color = TextColortUtil.ConvertColor(155, 124, 102);
		coinsCostLabel.effectStyle = UILabel.Effect.None;
		coinSprite.SetActive(false);
		currencyButton.SetActive(false);
	}

	void GoalNotComplete() {
		if(originalColour != Color.black) {
			UISprite sprite = currencyButton.GetComponent<UISprite>();
			sprite.color = originalColour;
		}
		coinsCostLabel.font = languageModel.numberFont;
		coinsCostLabel.pivot = UIWidget.Pivot.Left;
		Vector3 labelPosition = coinsCostLabel.transform.localPosition;
		// Left pivot at x -27 with y and z kept; GoalComplete reverses this to a centred label at
		// 0.
		coinsCostLabel.transform.localPosition = new Vector3(-27, labelPosition.y, labelPosition.z);
		coinsCostLabel.color = TextColortUtil.ConvertColor(255, 220, 49);
		coinsCostLabel.effectStyle = UILabel.Effect.Outline;
		coinsCostLabel.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
		coinSprite.SetActive(true);
		currencyButton.SetActive(true);
		allowButton = true;
		coinsCostLabel.text = missionModel.skipGoalCost.ToString();
	}

	void OnClickDelegate(GameObject obj) {
		// The generic handler receives every click, so the touched object is compared with this
		// panel's button.
		if(UICamera.currentTouch.current != null && this.enabled) {
			GameObject button = UICamera.currentTouch.current;
			if(button == currencyButton) {
				if(allowButton && canPress) {
					CurrencyButton();
				}
			}
		}
	}

	void CurrencyButton() {
		// canPress stays false until the end of the frame, so a second click handled in the same
		// frame sends no second payment.
		canPress = false;
		SkipGoal();
		StartCoroutine(AllowPress());
	}

	IEnumerator AllowPress() {
		yield return new WaitForEndOfFrame();
		canPress = true;
	}

	void SkipGoal() {
		InternalPaymentDetails internalPaymentDetails = new InternalPaymentDetails();
		internalPaymentDetails.paymentType = InternalPaymentType.SoftCurrency;
		internalPaymentDetails.paymentAmount = missionModel.skipGoalCost;
		internalPaymentDetails.callbackMessage = "MISSION_SKIP";
		internalPaymentDetails.showSuccessfulAlert = true;
		internalPaymentDetails.data = goal;
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", internalPaymentDetails);
	}

	public void OnDisable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}

}
