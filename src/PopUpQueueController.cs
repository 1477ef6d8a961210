/// <summary>
/// On injection, routes each DISPLAY_POP_UP payload into the pop-up queue through a reused
/// AddPopupToQueueCommand. It also runs a DisplayNextPopUpCommand on every POP_UP_ADDED_TO_QUEUE
/// broadcast; that command ignores the broadcast while a chain is already running.
/// </summary>
public class PopUpQueueController : IoC.IInitialize
{
	private AddPopupToQueueCommand addPopupToQueueCommand;

	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		addPopupToQueueCommand = commandFactory.Build<AddPopupToQueueCommand>();
		Messenger.AddListener<PopUpData>("DISPLAY_POP_UP", AddPopUpToQueue);

		Command.ICommand displayNextPopUpCommand = commandFactory.Build<DisplayNextPopUpCommand>();
		Messenger.AddListener("POP_UP_ADDED_TO_QUEUE", displayNextPopUpCommand.Execute);
	}

	private void AddPopUpToQueue(PopUpData popUpData)
	{
		addPopupToQueueCommand.popUpData = popUpData;
		addPopupToQueueCommand.Execute();
	}
}
