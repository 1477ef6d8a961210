/*
 * Shows an offer screen whose label is filled once with the free currency value from the injected
 * presentation. OK and Later clicks go to the presentation's Confirm and Later methods, with the
 * click handler attached in OnEnable and detached in OnDisable.
 */
using UnityEngine;
using IoC;

public class PlayWithYourFriendsScreenView : MonoBehaviour 
{
	public GameObject okButton;
	public GameObject laterButton;
	public GameObject coinValueLabelText;
	UILabel coinValueLabel;
	[Inject]
	public PlayWithYourFriendsScreenPresentation presentation{private get;set;}

	public void Start()	
	{
		MonoInjection.Inject(this);
		SetUpLabels();
	}
	
	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}
	
	void SetUpLabels()
	{
		coinValueLabel = coinValueLabelText.GetComponent<UILabel>();
		// Read once in Start after injection; later changes to the value are not shown.
		coinValueLabel.text = presentation.GetFreeCurrencyValue().ToString();
	}
	
	void OnClickDelegate(GameObject obj)
	{
		if(UICamera.currentTouch.current != null)
		{
			GameObject go = UICamera.currentTouch.current;
			if(go == okButton)
			{
				presentation.Confirm();
			}
			if(go == laterButton)
			{
				presentation.Later();
			}
		}
	}
	
	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
