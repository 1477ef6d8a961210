/*
 * Shows a rate-the-app prompt whose description text comes from the injected presentation, and
 * passes each of the three button clicks to the matching presentation method. The click handler is
 * attached in OnEnable and removed in OnDisable, so a disabled screen ignores clicks.
 */
using UnityEngine;
using IoC;

public class RateAppScreenView : MonoBehaviour 
{
	public GameObject descriptionText;
	public GameObject rateAppButton;
	public GameObject neverButton;
	public GameObject laterButton;
	UILabel descriptionLabel;

	[Inject]
	public RateAppScreenPresentation presentation{private get;set;}

	public void Start()	
	{
		MonoInjection.Inject(this);
		SetUpLabels();
	}

	void SetUpLabels()
	{
		descriptionLabel = descriptionText.GetComponent<UILabel>();
		// Read once in Start; the presentation must already be injected.
		descriptionLabel.text = presentation.descriptionString;

	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}
	
	void OnClickDelegate(GameObject obj)
	{
		if(UICamera.currentTouch.current != null)
		{
			GameObject go = UICamera.currentTouch.current;
			if(go == rateAppButton)
			{
				presentation.RateAppButton();
			}
			if(go == neverButton)
			{
				presentation.NeverButton();
			}
			if(go == laterButton)
			{
				presentation.LaterButton();
			}
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
