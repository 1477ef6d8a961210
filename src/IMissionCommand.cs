/// <summary>
/// A command whose amount and goal can be set but not read.
/// </summary>
public interface IMissionCommand : Command.ICommand 
{	
	int amount{ set; }
	int goal{ set; }
}
