/*
 * Builds the rate-app commands once at injection and binds them to events. SCREENS_SET may show
 * the rate prompt, and NEVR_RATE_APP clears the rate flag so the prompt is no longer offered.
 */
using UnityEngine;
using IoC;

public class RateAppController : IInitialize 
{
	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }	
	
	public void OnInject()
	{
		BuildCommands ();
	}
	
	private void BuildCommands ()
	{
		Command.ICommand displayRateAppCommand = commandFactory.Build<DisplayRateAppCommand>();
		Messenger.AddListener("SCREENS_SET",		   new Callback(displayRateAppCommand.Execute));
	
		Command.ICommand rateAppCompleteCommand = commandFactory.Build<RateAppCompleteCommand>();
		Messenger.AddListener("NEVR_RATE_APP",		   new Callback(rateAppCompleteCommand.Execute));
	}
}
