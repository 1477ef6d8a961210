/*
 * Spawns a shaking cactus from the "ShakingCactus" pool under the spawn parent; unlike the crate
 * and barrel factories, it sets dropCoin to false before Init.
 */
using UnityEngine;

public class ActorShakingCactusFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject cactusObject = ObjectPoolModel.instance.GetObjectForType("ShakingCactus", false);
		cactusObject.transform.parent = actorData.parent;
		cactusObject.transform.localPosition = actorData.position;
		ActorShakingCactus cactus = cactusObject.GetComponent<ActorShakingCactus>();
		cactus.actorType = actorData.actorType;
		cactus.dropCoin = false;
		cactus.objectPoolName = "ShakingCactus";
		cactus.Init();
		return cactus;
	}
}
