/*
 * Spawns a smashable barrel from the "Barrel" pool, parents and positions it, turns on its coin
 * drop with a zero coin offset, and initialises it with "Barrel" as its pool key.
 */
using UnityEngine;

public class ActorSmashableBarrelFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject barrelObject = ObjectPoolModel.instance.GetObjectForType("Barrel", false);
		barrelObject.transform.parent = actorData.parent;
		barrelObject.transform.localPosition = actorData.position;
		ActorSmashableBarrel barrel = barrelObject.GetComponent<ActorSmashableBarrel>();
		barrel.actorType = actorData.actorType;
		barrel.dropCoin = true;
		barrel.coinOffset = Vector3.zero;
		barrel.objectPoolName = "Barrel";
		barrel.Init();
		return barrel;
	}
}
