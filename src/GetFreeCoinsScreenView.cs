/*
 * Forwards taps on the free-coins screen to the injected presentation: either get-more-coins
 * button calls GetMoreCoins, and the others call Menu or Encyclopedia. The handler sits on the
 * shared NGUI generic event handler while enabled, and depends on Start having injected
 * presentation before any tap arrives.
 */
using UnityEngine;

public class GetFreeCoinsScreenView : MonoBehaviour
{
	public GameObject getMoreCoinsButton;

	public GameObject getMoreCoinsPanelButton;

	public GameObject menuButton;

	public GameObject encyclopediaButton;

	[IoC.Inject]
	public GetFreeCoinsScreenPresentation presentation { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	private void OnClickDelegate(GameObject obj)
	{
		if (!(UICamera.currentTouch.current == null))
		{
			GameObject current = UICamera.currentTouch.current;
			if (current == getMoreCoinsButton || current == getMoreCoinsPanelButton)
			{
				presentation.GetMoreCoins();
			}
			if (current == menuButton)
			{
				presentation.Menu();
			}
			if (current == encyclopediaButton)
			{
				presentation.Encyclopedia();
			}
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
