/*
 * Runs SetUpPlayerCutlassCommand once when injected and keeps no command or listener afterwards.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayerCutlassController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory{ private get; set;}

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		ICommand setUpCommand = commandFactory.Build<SetUpPlayerCutlassCommand>();
		setUpCommand.Execute();
	}
}
