// Stand-in for the Command library: a factory that makes a new command on every call and injects it
// from the container.
using IoC;

namespace Command
{
	public interface ICommand
	{
		void Execute();
	}

	public interface ICommandFactory
	{
		T Build<T>() where T : ICommand, new();
	}

	public class CommandFactory : ICommandFactory
	{
		[Inject] public IContainer container { private get; set; }

		public T Build<T>() where T : ICommand, new()
		{
			T command = new T();
			container.Inject(command);
			return command;
		}
	}
}
