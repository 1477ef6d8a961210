/*
 * Spawns a flip tile: fetches a pooled "FlipTile" object, parents and positions it from the spawn
 * data, stores the actor type and pool key on its ActorFlipTile, then initialises it.
 */
using UnityEngine;

public class ActorFlipTileFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject flipTileObject = ObjectPoolModel.instance.GetObjectForType("FlipTile", false);
		flipTileObject.transform.parent = actorData.parent;
		flipTileObject.transform.localPosition = actorData.position;
		ActorFlipTile flipTile = flipTileObject.GetComponent<ActorFlipTile>();
		flipTile.actorType = actorData.actorType;
		flipTile.objectPoolName = "FlipTile";
		flipTile.Init();
		return flipTile;
	}
}
