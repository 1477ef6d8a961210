/*
 * Presents one free-coins offer: the coin reward for its FreeCoinsTypes value and a button that
 * claims it through the injected presentation. After a claim, a one-second wait runs before the
 * button is swapped for a thank-you text. The same rewarded check runs on Start and on every
 * enable, so an offer already claimed stays hidden.
 */
using System.Collections;
using UnityEngine;

public class GetFreeCoinsPanelView : MonoBehaviour
{
	public GameObject getCoinsButton;

	public GameObject coinValueLabelText;

	public GameObject thankYouText;

	public GameObject topTitle;

	public FreeCoinsTypes freeCoinsType;

	private UILabel coinValueLabel;

	private UILabel topTitleLabel;

	[IoC.Inject]
	public GetFreeCoinsScreenPresentation presentation { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		thankYouText.SetActive(false);
		getCoinsButton.SetActive(true);
		ThankYouLabel();
		SetUpLabels();
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		// On the first enable, which comes before Start, presentation is still null and
		// ThankYouLabel does nothing; Start repeats the check after injection.
		ThankYouLabel();
	}

	private void SetUpLabels()
	{
		coinValueLabel = coinValueLabelText.GetComponent<UILabel>();
		coinValueLabel.text = presentation.GetFreeCoinValue(freeCoinsType).ToString();
		// Only the rate-the-app panel that has a title object gets the store name for the running
		// platform.
		if ((bool)topTitle && freeCoinsType == FreeCoinsTypes.RateTheApp)
		{
			topTitleLabel = topTitle.GetComponent<UILabel>();
			string iosString = "APP STORE";
			string androidString = "GOOGLE PLAY";
			string kindleString = "AMAZON STORE";
			topTitleLabel.text = BuildVersion.GetPlatformString(iosString, androidString, kindleString);
		}
	}

	private void OnClickDelegate(GameObject obj)
	{
		if (!(UICamera.currentTouch.current == null))
		{
			GameObject current = UICamera.currentTouch.current;
			if (current == getCoinsButton)
			{
				presentation.RewardFreeCoins(freeCoinsType);
				Coroutiner.StartCoroutine(Rewarded());
			}
		}
	}

	private IEnumerator Rewarded()
	{
		// The thank-you swap waits one second after the reward call before reading the rewarded
		// state.
		yield return new WaitForSeconds(1f);
		ThankYouLabel();
	}

	private void ThankYouLabel()
	{
		if (presentation != null && presentation.GetFreeCoinsRewarded(freeCoinsType))
		{
			thankYouText.SetActive(true);
			getCoinsButton.SetActive(false);
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
