/*
 * Shows the in-game strip of single-use power-up buttons: area skip, score bonus and cutlass.
 * Start reads the stock from the model and shows only the holders that have some. It shifts the
 * grid right by one cell width per hidden slot, so the visible buttons keep their place. Area skip
 * and score bonus stay on offer only until one is used or END_AREA_MOVEMENT arrives, and their
 * bars drain meanwhile. The cutlass stays, greyed while a power-up is active and during a
 * five-second cooldown after it finishes.
 */
using System.Collections;
using UnityEngine;

public class PowerUpSingleUseView : MonoBehaviour
{
	private const int POWER_UP_TIME_BEFORE_REMOVE = 6;

	public GameObject grid;

	public GameObject areaSkipButton;

	public GameObject areaSkipHolder;

	public GameObject areaSkipAmount;

	public GameObject areaSkipLoadingBar;

	public GameObject scoreBonusButton;

	public GameObject scoreBonusHolder;

	public GameObject scoreBonusAmount;

	public GameObject scoreBonusLoadingBar;

	public GameObject cutlassHolder;

	public GameObject cutlassGreyOverlay;

	public GameObject cutlassButton;

	public GameObject cutlassAmount;

	private UILabel areaSkipLabel;

	private UILabel scoreBonusLabel;

	private UILabel cutlassLabel;

	/// <summary>
	/// Once set, AddToScreenAndPosition no longer shows area skip or score bonus; nothing after
	/// Start clears it.
	/// </summary>
	private bool dontShowSkipOrScore;

	private float areaSkipLoadingBarHeight;

	private float scoreBonusLoadingBarHeight;

	/// <summary>
	/// True during the cutlass cooldown, so POWER_UP_DEACTIVATE does not lift the grey overlay
	/// early.
	/// </summary>
	private bool coolDown;

	/// <summary>
	/// Time.time at Start; both loading bars drain from this moment.
	/// </summary>
	private float time = -1f;

	private Vector3 gridPosition;

	[IoC.Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		dontShowSkipOrScore = false;
		Listeners();
		SetUpLabels();
		cutlassGreyOverlay.SetActive(false);
		gridPosition = grid.transform.localPosition;
		AddToScreenAndPosition();
		// During the tutorial all three holders start hidden; TutorialComplete later brings back
		// only the cutlass.
		if (tutorialModel.playTutorial)
		{
			HideButtons();
		}
		// Full bar heights are read here and serve as the starting point for ScaleBar.
		areaSkipLoadingBarHeight = areaSkipLoadingBar.transform.localScale.y;
		scoreBonusLoadingBarHeight = scoreBonusLoadingBar.transform.localScale.y;
		time = Time.time;
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	private void Listeners()
	{
		Messenger.AddListener("END_AREA_MOVEMENT", RemoveFromScreen);
		Messenger.AddListener("POWER_UP_CUTLASS_FINISH", CutlassCoolDown);
		Messenger.AddListener("TUTORIAL_COMPLETED", TutorialComplete);
		Messenger.AddListener("POWER_UP_ACTIVATE", CutlassNotAvailable);
		Messenger.AddListener("POWER_UP_DEACTIVATE", CutlassAvailable);
	}

	private void SetUpLabels()
	{
		areaSkipLabel = areaSkipAmount.GetComponent<UILabel>();
		areaSkipLabel.text = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip).ToString();
		scoreBonusLabel = scoreBonusAmount.GetComponent<UILabel>();
		scoreBonusLabel.text = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus).ToString();
		cutlassLabel = cutlassAmount.GetComponent<UILabel>();
		cutlassLabel.text = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas).ToString();
	}

	private void HideButtons()
	{
		areaSkipHolder.SetActive(false);
		scoreBonusHolder.SetActive(false);
		cutlassHolder.SetActive(false);
	}

	private void AddToScreenAndPosition()
	{
		HideButtons();
		// Starts at three and drops by one per shown holder. Example: with cell width 100 and only
		// the cutlass shown, two slots stay hidden and the grid moves 200 to the right.
		int hiddenSlots = 3;
		if (!dontShowSkipOrScore)
		{
			if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip) > 0)
			{
				areaSkipHolder.SetActive(true);
				hiddenSlots--;
			}
			if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus) > 0)
			{
				scoreBonusHolder.SetActive(true);
				hiddenSlots--;
			}
		}
		if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas) > 0)
		{
			cutlassHolder.SetActive(true);
			hiddenSlots--;
		}
		UIGrid uiGrid = grid.GetComponent<UIGrid>();
		float gridShift = uiGrid.cellWidth * hiddenSlots;
		// The shift is from the grid's position at Start, so a later layout replaces the earlier one.
		grid.transform.localPosition = new Vector3(gridPosition.x + gridShift, gridPosition.y, gridPosition.z);
		uiGrid.Reposition();
	}

	private void TutorialComplete()
	{
		if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas) > 0)
		{
			cutlassHolder.SetActive(true);
		}
	}

	private void OnClickDelegate(GameObject obj)
	{
		if (!(UICamera.currentTouch.current == null) && base.enabled)
		{
			GameObject current = UICamera.currentTouch.current;
			if (current == areaSkipButton)
			{
				AreaSkip();
			}
			if (current == scoreBonusButton)
			{
				ScoreBonus();
			}
			if (current == cutlassButton)
			{
				Cutlass();
			}
		}
	}

	private void AreaSkip()
	{
		Messenger.Broadcast("POWER_UP_SINGLE_USE_AREA_SKIP");
		RemoveFromScreen();
	}

	private void ScoreBonus()
	{
		Messenger.Broadcast("POWER_UP_SINGLE_USE_SCORE_BONUS");
		RemoveFromScreen();
	}

	private void Cutlass()
	{
		Messenger.Broadcast("POWER_UP_SINGLE_USE_CUTLASS");
		// The count is read after the broadcast; at 0 or below the cutlass holder is hidden and
		// the strip is laid out again.
		int amount = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);
		if (amount <= 0)
		{
			cutlassHolder.SetActive(false);
			AddToScreenAndPosition();
		}
		cutlassLabel.text = amount.ToString();
	}

	private void RemoveFromScreen()
	{
		// Reached after an area skip or score bonus tap and on END_AREA_MOVEMENT; the flag keeps
		// both hidden from then on.
		dontShowSkipOrScore = true;
		areaSkipHolder.SetActive(false);
		scoreBonusHolder.SetActive(false);
	}

	private void CutlassNotAvailable()
	{
		cutlassGreyOverlay.SetActive(true);
	}

	private void CutlassAvailable()
	{
		if (!coolDown)
		{
			cutlassGreyOverlay.SetActive(false);
		}
	}

	private void CutlassCoolDown()
	{
		coolDown = true;
		StartCoroutine(CoolDown());
	}

	private IEnumerator CoolDown()
	{
		// Five seconds after the cutlass finishes, the overlay clears regardless of
		// POWER_UP_DEACTIVATE.
		yield return new WaitForSeconds(5f);
		coolDown = false;
		cutlassGreyOverlay.SetActive(false);
	}

	public void Update()
	{
		// Bars drain only while both the bar and its holder are shown.
		if (areaSkipLoadingBar.activeSelf && areaSkipHolder.activeSelf)
		{
			ScaleBar(areaSkipLoadingBar, areaSkipLoadingBarHeight);
		}
		if (scoreBonusLoadingBar.activeSelf && scoreBonusHolder.activeSelf)
		{
			ScaleBar(scoreBonusLoadingBar, scoreBonusLoadingBarHeight);
		}
	}

	private void ScaleBar(GameObject barUI, float heightScale)
	{
		// With elapsed = Time.time - time, y = full - full / 6 * elapsed. Example: a full height
		// of 40 at 3 seconds gives 20, and at 6 seconds it gives 0.
		float y = heightScale - heightScale / POWER_UP_TIME_BEFORE_REMOVE * (0f - (time - Time.time));
		Vector3 localScale = barUI.transform.localScale;
		barUI.transform.localScale = new Vector3(localScale.x, y, localScale.z);
		// Any scale below 1 is pinned to 0.1, which keeps the bar from going negative after six
		// seconds.
		if (barUI.transform.localScale.y < 1f)
		{
			barUI.transform.localScale = new Vector3(localScale.x, 0.1f, localScale.z);
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
