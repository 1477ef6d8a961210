/*
 * Manages on-screen target markers. ACTOR_TARGETED creates a marker over the touched actor, and
 * TOUCH_ENDED returns all markers to the pool. Each Tick moves and spins the markers that exist.
 */
using UnityEngine;
using IoC;

public class TargetController : IInitialize, ITickable
{
	[Inject]
	public TargetModel model { private get; set; }
	
	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }
		
	CreateTargetsCommand createTargetsCommand;
	Command.ICommand destroyTargetsCommand;
	Command.ICommand moveTargetsCommand;
	
	public void OnInject()
	{
		BuildCommands ();
    }
    
    private void BuildCommands ()
    {
		createTargetsCommand = commandFactory.Build<CreateTargetsCommand>();
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", new Callback<ActorTargeted>(Create));
		
		destroyTargetsCommand = commandFactory.Build<DestroyTargetsCommand>();
		Messenger.AddListener("TOUCH_ENDED", new Callback(destroyTargetsCommand.Execute));	
		
		// Not bound to any event; it runs only from Tick.
		moveTargetsCommand = commandFactory.Build<MoveTargetsCommand>();
	}
	
	private void Create (ActorTargeted actorTargeted)
	{
		// Only the actor's transform is passed on, so the marker follows that object until it is
		// destroyed or the targets are cleared.
		createTargetsCommand.touchedTarget = actorTargeted.actor.transform;		
		createTargetsCommand.Execute();
	}
	
	public void Tick(float delta)
	{
		//Must be created so nothing is instantiated on the first frame before RunController calls this
		//update function.
		if (moveTargetsCommand != null) moveTargetsCommand.Execute();
	}
}
