/*
 * Sets up a smaller pool for menus. When injected, it runs the menu sound effect and music pool
 * commands through the factory, then calls BuildObjectPool once on the shared ObjectPoolModel.
 */
using UnityEngine;
using Command;
 
public class MenuObjectPoolController : IoC.IInitialize
{
 	[IoC.Inject] public ICommandFactory	commandFactory	{ private get; set; }
	[IoC.Inject] public ObjectPoolModel	model			{ private get; set; }
	
	public MenuObjectPoolController()
	{}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		ICommand AddMenuAudioEffectsToObjectPoolCommand		= commandFactory.Build<AddMenuAudioEffectsToObjectPoolCommand>();
		AddMenuAudioEffectsToObjectPoolCommand.Execute();
		
 		ICommand AddMusicToObjectPoolCommand				= commandFactory.Build<AddMusicToObjectPoolCommand>();
		AddMusicToObjectPoolCommand.Execute();

		model.BuildObjectPool();
	}
}
