/*
 * Takes a coin from the object pool and places it in the current area half a unit above the
 * requested point. It sets the coin's type, value and pool name, then registers it with the coins
 * model before announcing COIN_ADDED. With the coin magnet active, the new coin is touched at
 * once.
 */
using UnityEngine;
using IoC;
using Command;

public class CreateCoinCommand : ICommand
{
	private const float Y_POS = 0.5f;

	[Inject]
	public CoinsModel model { private get; set; }
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
	
	public CoinToCreate coinToCreate { private get; set; }
	
	public void Execute()
	{
		Vector3 pos = new Vector3(coinToCreate.pos.x, coinToCreate.pos.y + Y_POS, coinToCreate.pos.z);

		// Every type other than Large uses the small coin pool.
		string objectType = coinToCreate.coinType == CoinType.Large ? "LargeCoin" : "SmallCoin";

		GameObject objInPool = ObjectPoolModel.instance.GetObjectForType(objectType, false);
		objInPool.transform.parent = generateAreaModel.currentArea.transform;
		// The coin is parented first, so this position is relative to the current area.
		objInPool.transform.localPosition = pos;

		CoinTouchObject coin = objInPool.GetComponent<CoinTouchObject>();
		coin.coinType = coinToCreate.coinType;
		coin.coinValue = coinToCreate.coinValue;
		coin.objectPoolName = objectType;
		coin.Init();

		GameObject currentArea = generateAreaModel.currentArea.gameObject;
		model.AddCoinObject(objInPool, currentArea);

		Messenger.Broadcast("COIN_ADDED", objInPool);

		if(powerUpModel.coinMagnet == PowerUpInUse.InUse)
		{
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CoinHookPowerUp);
			coin.Touched();
		}
	}
}
