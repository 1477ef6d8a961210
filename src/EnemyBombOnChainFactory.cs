using IoC;
using UnityEngine;

public class EnemyBombOnChainFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	/// <summary>
	/// Builds two pooled objects: the chained bomb at actorData.position and its block at the orbit
	/// transform.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("BombChained", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		GameObject objectForType2 = ObjectPoolModel.instance.GetObjectForType("BombBlock", false);
		objectForType2.transform.parent = actorData.parent;
		// The block sits at the orbit transform's local position, the pivot the bomb gets below.
		objectForType2.transform.localPosition = actorData.bombData.orbitTransform.localPosition;
		EnemyBombOnChain component = objectForType.GetComponent<EnemyBombOnChain>();
		component.actorType = actorData.actorType;
		component.powerUpModel = this.powerUpModel;
		component.orbitPosition = actorData.bombData.orbitTransform.localPosition;
		component.radius = actorData.bombData.radius;
		component.block = objectForType2;
		component.objectPoolName = "BombChained";
		// Both pool names are stored so the bomb and its block can each go back to their own
		// pools.
		component.blockObjectPoolName = "BombBlock";
		component.Init();
		return component;
	}
}
