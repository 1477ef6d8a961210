/*
 * Broadcasts a small coin worth 1 at every whole-unit point inside the grid bounds, leaving a
 * one-unit margin on each side.
 */
using UnityEngine;
using IoC;
using Command;

public class FillGridWithCoinsCommand : ICommand
{
	[Inject]
	public TileGridModel model { private get; set; }
	
	public void Execute()
	{
		float startX = model.startX + 1;
		float endX = model.endX - 1;
		float startZ = model.startZ + 1;
		float endZ = model.endZ - 1;

		// With startX 0 and endX 5, x runs from 1 to 4. A grid less than two units wide produces
		// no coins.
		for (float x = startX; x <= endX; x++) 
		{
			for (float z = startZ; z <= endZ; z++)
			{
				Vector3 coinPosition = new Vector3(x, 0, z);
				
				CreateCoin(coinPosition);
			}
		}
	}

	private void CreateCoin(Vector3 coinPosition)
	{
		CoinToCreate coinToCreate = new CoinToCreate();
		coinToCreate.pos = coinPosition;
		coinToCreate.coinType = CoinType.Small;
		coinToCreate.coinValue = 1;

		Messenger.Broadcast("CREATE_COIN", coinToCreate);
	}
}
