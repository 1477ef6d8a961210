using UnityEngine;
using IoC;
using Command;

/// <summary>
/// Queues a small coin worth 1 in the combo model and hands it on to be made (CREATE_COIN).
/// </summary>
public class CoinToCreateCommand : ICommand
{
	[Inject]
	public CoinComboModel coinComboModel { private get; set; }

	public Vector3 position { private get; set; }
	
	public void Execute()
	{
		CoinToCreate coinToCreate = new CoinToCreate();
		coinToCreate.pos = position;
		coinToCreate.coinType = CoinType.Small;
		coinToCreate.coinValue = 1;

		coinComboModel.AddCoinToCreate(coinToCreate);
		Messenger.Broadcast("CREATE_COIN", coinToCreate);
		coinComboModel.RemoveCoinToCreate(coinToCreate);
	}	
}
