/*
 * Hits and scores each actor in the current area that the model still recognises, and plays an
 * area-skip effect at that actor's position before the hit.
 */
using UnityEngine;
using Command;
using IoC;

public class AreaSkipRemoveAllActorsCommand : ICommand{

	[Inject]
	public ActorModel model{
		private get;
		set;
	}

	[Inject]
	public PowerUpModel powerUpModel{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}

	public void Execute ()
	{
		GameObject currentArea = generateAreaModel.currentArea.gameObject;
		System.Collections.Generic.List<IActor> actors = model.GetAllActors(currentArea);
		if(actors != null)
		{
			for (int i = 0; i < actors.Count; i++) 
			{
				IActor actor = model.GetActor(i, currentArea); 
				// Only actors that the model recognises for this area get the effect and the hit.
				if(model.IsActor(actor, currentArea))
				{
					EffectDetails effectDetails = new EffectDetails();
					effectDetails.effectType = EffectType.AreaSkipEffect;
					effectDetails.position = actor.GameObject.transform.position;
					Messenger.Broadcast<EffectDetails>("PLAY_EFFECT", effectDetails);

					actor.HitAndScore();
				}
			}
		}
	}
}
