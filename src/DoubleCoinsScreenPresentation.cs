/*
 * Presents the double-coins purchase after a game. The screen opens on DOUBLE_COINS_SCREEN and
 * closes on GAME_OVER_SCREEN, which BackButton broadcasts. The price label is read from the
 * DoubleCoins store item and refreshed each time store items are added. The view is notified
 * through the doubleCoinStringChanged key.
 */
using UnityEngine;
using IoC;

public class DoubleCoinsScreenPresentation : AbstractPresentation, IInitialize {

	
	[Inject]
	public CoinsModel coinsModel {private get;set;}
	
	[Inject]
	public PaymentModel paymentModel {private get;set;}
	
	public readonly string doubleCoinStringChanged = "doubleCoinStringChanged";
	public string doubleCoinString {get; private set;}
	
	public DoubleCoinsScreenPresentation(){
	}
	
	public void OnInject()
	{
		DisplayOrHide();
		
		Listeners();
	}
	
	private void DisplayOrHide()
	{		
		Messenger.AddListener(GlobalMessages.DOUBLE_COINS_SCREEN, DisplayScreen);
		
		Messenger.AddListener(GlobalMessages.GAME_OVER_SCREEN, HideScreen);
		
		Messenger.AddListener(GlobalMessages.DOUBLE_COINS_UPDATE, DoubleCoinsUpdate);
	}

	private void Listeners()
	{            
		Messenger.AddListener(GlobalMessages.EXTERNAL_STORE_ITEMS_ADDED, ExternalStoreItems);
		
		// Runs once immediately, so the label has a value even if store items were added before
		// this listener existed.
		ExternalStoreItems();
	} 

	protected override void SetScreen()
	{
		analyticsScreen = GlobalMessages.DOUBLE_COINS_SCREEN;
		screen = screenModel.doubleCoinsScreen;
	}
	
	private void ExternalStoreItems()
	{
		ExternalStoreItem externalStoreItem = paymentModel.GetExternalStoreItem(ExternalStoreItemID.DoubleCoins);
		
		if (externalStoreItem != null)
		{
			doubleCoinString = externalStoreItem.formattedPrice;
		}
		else
		{
			// If there is no DoubleCoins store item, the label shows a localized not-applicable
			// text instead of a price.
			doubleCoinString = Localization.instance.Get("getCoinsNotApplicable");
		}

		UpdateProperty(doubleCoinStringChanged);
	}
		
	private void DoubleCoinsUpdate()
	{
		// Once doubling is active, the screen moves on to game over by itself.
		if (coinsModel.doubleCoins)
		{
			BackButton();
		}
	}
	
	public void BackButton()
	{
		Messenger.Broadcast(GlobalMessages.GAME_OVER_SCREEN);
	}
	
	public void BuyDoubleCoins()
	{
		Messenger.Broadcast(GlobalMessages.EXTERNAL_BUY_CURRENCY, ExternalStoreItemID.DoubleCoins);
	}
}
