/*
 * Wires coin-related messenger events to commands built once when injected. Events that carry
 * arguments go through private handlers, which copy the arguments into the stored command's
 * properties and then execute it. So one instance of each command serves every event and keeps its
 * last inputs. END_AREA_MOVEMENT stores the large end-of-area coin, and CLEAN_UP_AREA creates it
 * only when dropping coins is not allowed.
 */
using UnityEngine;
using IoC;
using Command;

public class CoinController : IInitialize
{
	/// <summary>
	/// These commands are kept in fields because their handlers must set inputs on them before each
	/// Execute.
	/// </summary>
	private CreateCoinCommand createCoinCommand;
	private CoinToCreateCommand coinToCreateCommand;
	private CoinTouchedCommand coinTouchedCommand;
	private RemoveOldCoinsCommand removeOldCoinCommand;
	private CoinDestoryedCommand coinDestoryedCommand;
	private FillGridWithCoinsCommand fillGridWithCoinsCommand;
	private IncreaseUserCoinCommand increaseUserCoinCommand;
	private ICommand createAreaEndCoinCommand;

	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		createCoinCommand = commandFactory.Build<CreateCoinCommand>();
		Messenger.AddListener<CoinToCreate>("CREATE_COIN", CreateCoin);
		
		coinToCreateCommand = commandFactory.Build<CoinToCreateCommand>();
		Messenger.AddListener<Vector3>("COIN_TO_CREATE", this.CoinToCreate);
		
		coinTouchedCommand = commandFactory.Build<CoinTouchedCommand>();
		// The hit point delivered with TOUCHED is dropped; only the touched object reaches the
		// command.
		Messenger.AddListener<GameObject, Vector3>("TOUCHED", CoinTouched);
		
		removeOldCoinCommand = commandFactory.Build<RemoveOldCoinsCommand>();
		Messenger.AddListener("REMOVE_ALL_ACTORS", removeOldCoinCommand.Execute);
		
		coinDestoryedCommand = commandFactory.Build<CoinDestoryedCommand>();
		Messenger.AddListener<GameObject, string>("COIN_DESTROYED", CoinDestroyed);
		
		fillGridWithCoinsCommand = commandFactory.Build<FillGridWithCoinsCommand>();
		Messenger.AddListener("FILL_GRID_WITH_COINS", fillGridWithCoinsCommand.Execute);
		
		increaseUserCoinCommand = commandFactory.Build<IncreaseUserCoinCommand>();
		Messenger.AddListener<int>("INCREASE_COIN_AMOUNT", IncreaseUserCoin);
		
		// Stores the large coin description in the coins model, which CreateAreaEndCoinCommand
		// later broadcasts for creation.
		ICommand preloadAreaEndCoinCommand = commandFactory.Build<PreloadAreaEndCoinCommand>();
		Messenger.AddListener("END_AREA_MOVEMENT", preloadAreaEndCoinCommand.Execute);
		
		createAreaEndCoinCommand = commandFactory.Build<CreateAreaEndCoinCommand>();
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", CreateAreaEndCoin);
	}
	
	private void CreateCoin(CoinToCreate coinToCreate)
	{
		createCoinCommand.coinToCreate = coinToCreate;
		createCoinCommand.Execute();
	}
	
	private void CoinToCreate(Vector3 pos)
	{
		coinToCreateCommand.position = pos;
		coinToCreateCommand.Execute();
	}
	
	private void CoinTouched(GameObject touchedObj, Vector3 hitPoint)
	{
		coinTouchedCommand.touchedObj = touchedObj;
		coinTouchedCommand.Execute();
	}
	
	private void CoinDestroyed(GameObject touchedObj, string name)
	{
		coinDestoryedCommand.touchedObj = touchedObj;
		coinDestoryedCommand.name = name;
		coinDestoryedCommand.Execute();
	}

	private void IncreaseUserCoin(int value)
	{
		increaseUserCoinCommand.coinValue = value;
		increaseUserCoinCommand.Execute();
	}
	
	private void CreateAreaEndCoin(AllowDropCoins allowDropCoins)
	{
		// Only FALSE creates the end coin; any other AllowDropCoins value does nothing here.
		if(allowDropCoins == AllowDropCoins.FALSE)
		{
			createAreaEndCoinCommand.Execute();
		}
	}
}
