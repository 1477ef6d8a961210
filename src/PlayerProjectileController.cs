/// <summary>
/// Sets up the player's projectiles on injection. It sets the default projectile type, queues a
/// projectile for each ACTOR_TARGETED broadcast and arms firing on TOUCH_ENDED. Every Tick then
/// drives FireProjectileCommand.Update so queued projectiles are thrown over time. Tick relies on
/// OnInject having built the fire command first.
/// </summary>
public class PlayerProjectileController : IoC.IInitialize, ITickable
{
	private CreateProjectileCommand createProjectileCommand;
	private FireProjectileCommand fireProjectileCommand;

	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		Command.ICommand setDefaultProjectileTypeCommand = commandFactory.Build<SetDefaultProjectileTypeCommand>();
		setDefaultProjectileTypeCommand.Execute();

		createProjectileCommand = commandFactory.Build<CreateProjectileCommand>();
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", CreateProjectile);
		
		fireProjectileCommand = commandFactory.Build<FireProjectileCommand>();
		Messenger.AddListener("TOUCH_ENDED", fireProjectileCommand.Execute);
	}

	private void CreateProjectile(ActorTargeted actorTargeted)
	{
		// The single command instance is reused, so the target is set on it right before each
		// Execute.
		createProjectileCommand.actorTargeted = actorTargeted;
		createProjectileCommand.Execute();
	}

	public void Tick(float delta)
	{
		fireProjectileCommand.Update();
	}
}
