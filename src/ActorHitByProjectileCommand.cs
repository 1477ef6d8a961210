/*
 * Passes a projectile hit to the object's ActorBase, but only when the actor model lists that
 * actor in the current area.
 */
using IoC;
using UnityEngine;
using Command;

public class ActorHitByProjectileCommand : ICommand{

	[Inject]
	public ActorModel model{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}

	public GameObject actorObj{
		private get;
		set;
	}
	
	public void Execute ()
	{
		GameObject area = generateAreaModel.currentArea.gameObject;

		ActorBase actor = actorObj.GetComponent<ActorBase>();
		if(actor != null && model.IsActor(actor, area))
		{
			actor.ProjectileHit();
		}
	}
}
