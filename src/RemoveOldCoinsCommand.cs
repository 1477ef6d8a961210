/*
 * Returns every coin recorded for the previous area to the pool. It then clears that area's list
 * and resets the coin-area collection count.
 */
using UnityEngine;
using IoC;
using Command;

public class RemoveOldCoinsCommand : ICommand
{
	[Inject]
	public CoinsModel model { private get; set; }
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
	
	public void Execute()
	{
		GameObject area = generateAreaModel.previousArea.gameObject;

		for(int i = 0; i < model.CoinObjectCount(area); i++)
		{
			GameObject coin = model.GetCoinAtPosition(i, area);
			ObjectPoolModel.instance.PoolObject(coin, null);
		}

		model.coinsCollectedInCoinArea = 0;
		// Clearing only after the loop keeps CoinObjectCount steady while coins are indexed.
		model.ClearCoinObjects(area);
	}
}
