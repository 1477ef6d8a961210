/*
 * Shows the double-coins price taken from the injected presentation and passes back and buy clicks
 * on to it. Start injects the presentation, has it call DoubleCoinCost whenever
 * doubleCoinStringChanged fires, then caches the label and fills it once. Clicks arrive through
 * NGUI's shared generic event handler, which is hooked in OnEnable and unhooked in OnDisable.
 */
using UnityEngine;
using IoC;

public class DoubleCoinsScreenView : MonoBehaviour {

	// back button
	public GameObject backButton;

	// buy Double Coins button
	public GameObject buyDoubleCoinsButton;
	
	// double coins cost label
	public GameObject doubleCoinCost;
	private UILabel doubleCoinCostLabel;

	[Inject] public DoubleCoinsScreenPresentation presentation {private get; set;}

	// Use this for initialization
	public void Start () 
	{
		MonoInjection.Inject(this);

		presentation.RegisterPropertyUpdate (presentation.doubleCoinStringChanged, DoubleCoinCost);

		SetUpLabels();
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}
	
	private void SetUpLabels()
	{
		doubleCoinCostLabel = doubleCoinCost.GetComponent<UILabel>();
		DoubleCoinCost();
	}

	// check what button is pressed.
	private void OnClickDelegate(GameObject obj)
	{
		// Every UI click reaches this handler, so it compares the touched object with each button
		// and ignores clicks while the component is disabled.
		if(UICamera.currentTouch.current != null && enabled)
		{				
			GameObject go = UICamera.currentTouch.current;
			if(go == backButton) 
			{
				presentation.BackButton();
			}

			if(go == buyDoubleCoinsButton) 
			{
				presentation.BuyDoubleCoins();
			}
		}
	}
	
	// Updates double coins cost.
	private void DoubleCoinCost()
	{
		doubleCoinCostLabel.text = presentation.doubleCoinString;
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
