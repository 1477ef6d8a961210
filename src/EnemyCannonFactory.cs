using IoC;
using UnityEngine;

public class EnemyCannonFactory : IActorFactory
{
	[Inject]
	public AreaModel areaModel
	{
		private get;
		set;
	}

	[Inject]
	public TileGridModel tileGridModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("EnemyCannon", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyCannonProjectile component = objectForType.GetComponent<EnemyCannonProjectile>();
		component.actorType = actorData.actorType;
		component.tileGridModel = this.tileGridModel;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		component.enemyProjectileType = actorData.projectile;
		component.objectPoolName = "EnemyCannon";
		component.Init();
		// Only in the first area, when areasComplete is 0, is the cannon enabled at once; later
		// ones stay disabled after Init.
		if (this.areaModel.areasComplete == 0)
		{
			component.Enable();
		}
		return component;
	}
}
