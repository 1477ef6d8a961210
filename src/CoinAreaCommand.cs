/*
 * Ends a coin area while the coin power-up is in use, once either no coins or enough coins have
 * been collected. EndArea cleans up with coin drops allowed, asks for a coin area to be generated
 * and filled with coins, and then moves to it.
 */
using System.Collections;
using Command;
using IoC;
using UnityEngine;

public class CoinAreaCommand : ICommand{

	/// <summary>
	/// A lock separate from AreaCompleteCommand's, held from the start of the change until EndArea
	/// finishes.
	/// </summary>
	bool createNewArea = true;
	
	[Inject]
	public AreaModel areaModel{
		private get;
		set;
	}
	
	[Inject]
	public CoinsModel coinsModel{
		private get;
		set;
	}
	
	[Inject]
	public PowerUpModel powerUpModel{
		private get;
		set;
	}
	
	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}
	
	[Inject]
	public IAnalytics analytics{
		private get;
		set;
	}
	
	public void Execute ()
	{
		if(powerUpModel.coinArea == PowerUpInUse.InUse)
		{
			// Zero collected coins also ends the area, as does reaching coinsNeededToEndCoinArea.
			if((coinsModel.coinsCollectedInCoinArea == 0 || 
			   coinsModel.coinsCollectedInCoinArea >= areaModel.coinsNeededToEndCoinArea) && createNewArea && !generateAreaModel.movingArea)
			{	
				generateAreaModel.movingArea = true; 
				createNewArea = false;
				// Reset here so the next coin area starts counting from zero.
				coinsModel.coinsCollectedInCoinArea = 0;
				Coroutiner.StartCoroutine(EndArea());
			}
		}
	}
	
	IEnumerator EndArea()
	{
		// Unlike the normal area end, there is no end-of-frame wait before cleanup.
		analytics.LogEvent("AREA_COMPLETED");
		analytics.LogEvent("COIN_AREA");
		Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.TRUE);
		yield return new WaitForSeconds(0.5f);
		Messenger.Broadcast("GENERATE_COIN_AREA");
		Messenger.Broadcast("FILL_GRID_WITH_COINS");
		yield return new WaitForSeconds(1f);
		Messenger.Broadcast("MOVE_TO_NEW_AREA");
		createNewArea = true;
	}
}
