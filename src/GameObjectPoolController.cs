/*
 * Sets up the gameplay object pool when the controller is injected. Each Add command is built
 * through the factory and run once, in turn, to add its entries to the shared ObjectPoolModel;
 * BuildObjectPool is then called a single time. Ground templates are the exception: their command
 * is kept in a field and runs on each STORE_ALL_AREA_INFO message, where it refreshes the pool
 * itself.
 */
using UnityEngine;
using Command;

public class GameObjectPoolController : IoC.IInitialize
{
 	[IoC.Inject] public ICommandFactory			commandFactory		{ private get; set; }
	[IoC.Inject] public ObjectPoolModel			model				{ private get; set; }
	
	ICommand		addGroundTemplatesToObjectPoolCommand;

	public GameObjectPoolController(){}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	/// <summary>
	/// BuildObjectPool is called only after every Add command has run, so any new Add command must
	/// be placed before that call.
	/// </summary>
	private void BuildCommands()
	{
		ICommand AddEnemiesToObjectPoolCommand				= commandFactory.Build<AddEnemiesToObjectPoolCommand>();
		AddEnemiesToObjectPoolCommand.Execute();

		ICommand AddActorsToObjectPoolCommand				= commandFactory.Build<AddActorsToObjectPoolCommand>();
		AddActorsToObjectPoolCommand.Execute();

		ICommand AddBombsToObjectPoolCommand				= commandFactory.Build<AddBombsToObjectPoolCommand>();
		AddBombsToObjectPoolCommand.Execute();
 			
 		ICommand AddPlayerProjectilesToObjetPoolCommand		= commandFactory.Build<AddPlayerProjectilesToObjetPoolCommand>();
		AddPlayerProjectilesToObjetPoolCommand.Execute();
 		
 		ICommand AddEnemyProjectilesToObjectPoolCommand 	= commandFactory.Build<AddEnemyProjectilesToObjectPoolCommand>();
 		AddEnemyProjectilesToObjectPoolCommand.Execute();
 			
 		ICommand AddCoinsToObjectPoolCommand				= commandFactory.Build<AddCoinsToObjectPoolCommand>();
		AddCoinsToObjectPoolCommand.Execute();
 		
 		ICommand AddUIToObjectPoolCommand	 				= commandFactory.Build<AddUIToObjectPoolCommand>();
		AddUIToObjectPoolCommand.Execute();
 		
 		ICommand AddPowerUpsToObjectPoolCommand				= commandFactory.Build<AddPowerUpsToObjectPoolCommand>();
		AddPowerUpsToObjectPoolCommand.Execute();
		
		ICommand AddEffectsToObjectPoolCommand				= commandFactory.Build<AddEffectsToObjectPoolCommand>();
		AddEffectsToObjectPoolCommand.Execute();
	
		ICommand AddAudioEffectsToObjectPoolCommand			= commandFactory.Build<AddAudioEffectsToObjectPoolCommand>();
		AddAudioEffectsToObjectPoolCommand.Execute();
 		
		ICommand AddMusicToObjectPoolCommand				= commandFactory.Build<AddMusicToObjectPoolCommand>();
		AddMusicToObjectPoolCommand.Execute();

		ICommand AddEnvionmentToObjectPoolCommand			= commandFactory.Build<AddEnvionmentToObjectPoolCommand>();
		AddEnvionmentToObjectPoolCommand.Execute();

		// has to be built at the end
		addGroundTemplatesToObjectPoolCommand			= commandFactory.Build<AddGroundTemplatesToObjectPoolCommand>();
		// The same command instance runs again on every STORE_ALL_AREA_INFO message for as long as
		// this listener stays registered.
		Messenger.AddListener("STORE_ALL_AREA_INFO", addGroundTemplatesToObjectPoolCommand.Execute);

		model.BuildObjectPool();
	}
}
