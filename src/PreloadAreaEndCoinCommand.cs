/*
 * Stores a large coin worth 10 at local position (0, 0, 3) in the coins model, to be created at
 * the end of an area.
 */
using UnityEngine;
using IoC;
using Command;

public class PreloadAreaEndCoinCommand : ICommand
{
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	
	public void Execute()
	{
		CoinToCreate coinToCreate = new CoinToCreate();
		coinToCreate.pos = new Vector3(0f, 0f, 3f);
		coinToCreate.coinType = CoinType.Large;
		coinToCreate.coinValue = 10;
		
		coinsModel.endAreaCoinToCreate = coinToCreate;
	}
}
