/*
 * Spawns a smashable crate from the "SmashableCrate" pool and places it at the spawn data's local
 * position under its parent. Coin drop is on with no coin offset, and then Init is called.
 */
using IoC;
using UnityEngine;

public class ActorSmashableCrateFactory : IActorFactory
{
	[Inject]
	public IMonoBehaviourFactory monoBehaviourFactory
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject crateObject = ObjectPoolModel.instance.GetObjectForType("SmashableCrate", false);
		crateObject.transform.parent = actorData.parent;
		crateObject.transform.localPosition = actorData.position;
		ActorSmashableCrate crate = crateObject.GetComponent<ActorSmashableCrate>();
		crate.actorType = actorData.actorType;
		crate.dropCoin = true;
		crate.coinOffset = Vector3.zero;
		crate.objectPoolName = "SmashableCrate";
		crate.Init();
		return crate;
	}
}
