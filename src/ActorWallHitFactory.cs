/*
 * Spawns a wall from the "Wall" pool; the configured component is ActorBlockedHit, which gets the
 * actor type and pool key before Init.
 */
using UnityEngine;

public class ActorWallHitFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject wallObject = ObjectPoolModel.instance.GetObjectForType("Wall", false);
		wallObject.transform.parent = actorData.parent;
		wallObject.transform.localPosition = actorData.position;
		ActorBlockedHit wall = wallObject.GetComponent<ActorBlockedHit>();
		wall.actorType = actorData.actorType;
		wall.objectPoolName = "Wall";
		wall.Init();
		return wall;
	}
}
