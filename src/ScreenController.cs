/*
 * Activates screens on SET_CURRENT_SCREEN with one command built at injection. The command is
 * reused for every event, and its screen field is overwritten each time.
 */
using UnityEngine;
using IoC;

public class ScreenController : IInitialize 
{
	SetCurrentScreenCommand setCurrentScreenCommand;

	
	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }
   
    public void OnInject()
    {
		setCurrentScreenCommand = commandFactory.Build<SetCurrentScreenCommand>();
		Messenger.AddListener<GameObject>("SET_CURRENT_SCREEN", new Callback<GameObject>(SetCurrentScreen));
    }    
    
    private void SetCurrentScreen(GameObject screen)
    {
		setCurrentScreenCommand.screen = screen;
		setCurrentScreenCommand.Execute();
    }
}
