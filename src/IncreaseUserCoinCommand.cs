/*
 * Counts one collected coin in the coin area, whatever its value, and adds the value to the user's
 * total.
 */
using UnityEngine;
using IoC;
using Command;

public class IncreaseUserCoinCommand : ICommand 
{
	[Inject]
	public CoinsModel model { private get; set; }
	[Inject]
	public PowerUpUpgradeModel powerUpModel { private get; set; }

	public int coinValue { private get; set; }
	
	public void Execute()
	{
		model.coinsCollectedInCoinArea++;

		model.IncreaseUserCoinAmount(coinValue);
	}
}
