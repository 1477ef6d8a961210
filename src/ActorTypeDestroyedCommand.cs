/*
 * Passes the destroyed actor's type to the actor model's destroyed-count method.
 */
using UnityEngine;
using Command;
using IoC;

public class ActorTypeDestroyedCommand : ICommand {

	[Inject]
	public ActorModel model{
		private get;
		set;
	}

	public ActorType actorType{
		private get;
		set;
	}
	
	public void Execute ()
	{
		model.EnumerateActorDestroyedCount(actorType);
	}
}
