/*
 * Removes and destroys each actor of the current area, first spawning a coin at each untouched
 * coin-dropping actor when drops are allowed.
 */
using IoC;
using UnityEngine;
using Command;

public class RemoveEnemiesCommand : ICommand {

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

	public bool allowDropCoins{
		private get;
		set;
	}
	
	public void Execute ()
	{
		GameObject area = generateAreaModel.currentArea.gameObject;
		System.Collections.Generic.List<IActor> actors = model.GetAllActors(area);
		if(actors != null)
		{
			for (int i = 0; i < actors.Count; i++) 
			{				
				IActor actor = model.GetActor(i, area);
				if(actor != null)
				{
					if(allowDropCoins && actor.dropCoin && !actor.touched)
					{
						Messenger.Broadcast<Vector3>("COIN_TO_CREATE", actor.GameObject.transform.localPosition);
					}
					if(!allowDropCoins)
					{
						// When drops are off, the flag is cleared before destroying the actor.
						actor.dropCoin = false;
					}

					model.RemoveActor(actor, area);
					actor.DestroyActor();
					// Steps i back so the same index is read again, where the next actor sits once
					// the removed one has left the list.
					i--;
				}
			}
		}
	}
}
