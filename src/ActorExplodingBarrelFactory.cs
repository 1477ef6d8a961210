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

	/// <summary>
	/// Exploding barrels get the area and actor models, presumably to reach neighbours, and drop a
	/// coin.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("ExplodingBarrel", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorExplodingBarrel component = objectForType.GetComponent<ActorExplodingBarrel>();
		component.actorType = actorData.actorType;
		component.generateAreaModel = this.generateAreaModel;
		component.enemyModel = this.enemyModel;
		component.dropCoin = true;
		// Must match the pool key used in the lookup above.
		component.objectPoolName = "ExplodingBarrel";
		component.Init();
		return component;
	}
}
