/*
 * Destroys each non-null actor the model holds for the previous area and then clears that area's
 * actor list in the model.
 */
using UnityEngine;
using Command;
using IoC;

public class RemoveAllPreviousActorsCommand : ICommand{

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

	public void Execute ()
	{
		// previousArea must be set before this runs.
		GameObject previousArea = generateAreaModel.previousArea.gameObject;
		System.Collections.Generic.List<IActor> actors = model.GetAllActors(previousArea);
		if(actors != null)
		{
			for (int i = 0; i < actors.Count; i++) 
			{				
				IActor actor = model.GetActor(i, previousArea);
				if(actor != null)
				{
					actor.DestroyActor();
				}
			}
			// Clearing happens after the loop, so the indexes read inside it stay the same
			// throughout.
			model.ClearActor(previousArea);
		}
	}
}
