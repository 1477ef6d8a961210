/*
 * Drives a timed power-up bar entirely from messenger events. Activation shows the icon, bar and
 * background at full width, and POWER_UP_TIME_UPDATE shrinks the bar over the length from
 * POWER_UP_LENGTH. Deactivation collapses and hides it. POWER_UP_ENDING_SOON starts a blink that
 * toggles this GameObject every 0.2 seconds until the bar is 1 or narrower.
 */
using System.Collections;
using UnityEngine;

public class PowerUpView : MonoBehaviour
{
	public GameObject barUI;

	public GameObject iconUI;

	public GameObject backgroundUi;

	private float widthScale;

	private int powerUpLengthInSeconds;

	public void Start()
	{
		// The full width is captured once from the bar's scene scale and reused on every
		// activation.
		if (widthScale == 0f)
		{
			widthScale = barUI.transform.localScale.x;
		}
		Messenger.AddListener("POWER_UP_ACTIVATE", StartPowerUp);
		Messenger.AddListener<string>("POWER_UP_ICON", CreateIcon);
		Messenger.AddListener<int>("POWER_UP_LENGTH", SetPowerUpLength);
		Messenger.AddListener<float>("POWER_UP_TIME_UPDATE", TimeUpdate);
		Messenger.AddListener("POWER_UP_DEACTIVATE", FinishPowerUp);
		Messenger.AddListener("POWER_UP_ENDING_SOON", FlashBar);
		SetActiveUI(false);
	}

	private void StartPowerUp()
	{
		SetActiveUI(true);
		base.gameObject.SetActive(true);
		Vector3 localScale = barUI.transform.localScale;
		barUI.transform.localScale = new Vector3(widthScale, localScale.y, localScale.z);
	}

	private void CreateIcon(string iconType)
	{
		UISprite icon = iconUI.GetComponent<UISprite>();
		icon.spriteName = iconType;
		icon.MakePixelPerfect();
		icon.transform.localScale = icon.transform.localScale / 2f;
	}

	private void SetPowerUpLength(int value)
	{
		powerUpLengthInSeconds = value;
	}

	private void TimeUpdate(float timeTaken)
	{
		SetProgressBarWidth(timeTaken);
	}

	private void SetProgressBarWidth(float timeTaken)
	{
		// Example: a full width of 200 with a length of 10 and 4 seconds taken gives 200 - 20 * 4
		// = 120.
		float width = widthScale - widthScale / powerUpLengthInSeconds * timeTaken;
		Vector3 localScale = barUI.transform.localScale;
		barUI.transform.localScale = new Vector3(width, localScale.y, localScale.z);
		if (barUI.transform.localScale.x < 1f)
		{
			barUI.transform.localScale = new Vector3(0.1f, localScale.y, localScale.z);
		}
	}

	private void FlashBar()
	{
		// The blink deactivates this GameObject, which halts coroutines started on its own
		// components, so it runs through Coroutiner instead.
		Coroutiner.StartCoroutine(Flashing());
	}

	private IEnumerator Flashing()
	{
		// Each pass toggles visibility and schedules the next one; the chain ends once the bar is
		// 1 or narrower, as FinishPowerUp leaves it at 0.1.
		if (!(barUI.transform.localScale.x <= 1f))
		{
			yield return new WaitForSeconds(0.2f);
			bool active = !base.gameObject.activeSelf;
			base.gameObject.SetActive(active);
			Coroutiner.StartCoroutine(Flashing());
		}
	}

	private void FinishPowerUp()
	{
		Vector3 localScale = barUI.transform.localScale;
		barUI.transform.localScale = new Vector3(0.1f, localScale.y, localScale.z);
		SetActiveUI(false);
	}

	private void SetActiveUI(bool value)
	{
		barUI.SetActive(value);
		iconUI.SetActive(value);
		backgroundUi.SetActive(value);
	}
}
