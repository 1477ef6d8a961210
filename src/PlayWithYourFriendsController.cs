/// <summary>
/// On injection, builds one DisplayPlayWithYourFriendsCommand and runs it on every SCREENS_SET
/// broadcast; the command decides whether to show the reminder.
/// </summary>
public class PlayWithYourFriendsController : IoC.IInitialize
{
	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		Command.ICommand displayPlayWithYourFriendsCommand = commandFactory.Build<DisplayPlayWithYourFriendsCommand>();
		Messenger.AddListener("SCREENS_SET", displayPlayWithYourFriendsCommand.Execute);
	}
}
