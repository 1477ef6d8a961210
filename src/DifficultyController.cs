/*
 * When injected, subscribes the difficulty increase command to SIEGE_AREA_COMPLETE, so each
 * completed siege area raises the difficulty by one.
 */
using UnityEngine;
using IoC;
using Command;

public class DifficultyController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		ICommand increaseDifficulty = commandFactory.Build<IncreaseDifficultyCommand>();
		Messenger.AddListener("SIEGE_AREA_COMPLETE", increaseDifficulty.Execute);
	}		
}
