/*
 * Spawns an exploding barrel from the "ExplodingBarrel" pool, positions it under the spawn parent,
 * and gives its ActorExplodingBarrel the injected area-generation model and actor model before
 * Init.
 */
using IoC;
using UnityEngine;

public class ActorExplodingBarrelFactory : IActorFactory
{
	[Inject]
	public IGenerateAreaModel generateAreaModel
	{
		private get;
		set;
	}

	[Inject]
	public ActorModel enemyModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject barrelObject = ObjectPoolModel.instance.GetObjectForType("ExplodingBarrel", false);
		barrelObject.transform.parent = actorData.parent;
		barrelObject.transform.localPosition = actorData.position;
		ActorExplodingBarrel barrel = barrelObject.GetComponent<ActorExplodingBarrel>();
		barrel.actorType = actorData.actorType;
		barrel.generateAreaModel = this.generateAreaModel;
		// The injected ActorModel is stored in the barrel's enemyModel field.
		barrel.enemyModel = this.enemyModel;
		barrel.dropCoin = true;
		barrel.objectPoolName = "ExplodingBarrel";
		barrel.Init();
		return barrel;
	}
}
