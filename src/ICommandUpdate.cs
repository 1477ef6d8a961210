/// <summary>
/// A Command.ICommand that also offers a parameterless Update method.
/// </summary>
public interface ICommandUpdate : Command.ICommand 
{	
	void Update();
}
