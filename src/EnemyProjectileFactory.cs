using IoC;
using UnityEngine;

public class EnemyProjectileFactory : IActorFactory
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

	/// <summary>
	/// Projectile enemies take the projectile type from actorData and are enabled immediately only
	/// in the first area.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("EnemyProjectile", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyProjectile component = objectForType.GetComponent<EnemyProjectile>();
		component.actorType = actorData.actorType;
		component.tileGridModel = this.tileGridModel;
		component.enemyProjectileType = actorData.projectile;
		// dropCoin is set but coinOffset is not, so it keeps whatever value the pooled object
		// already had.
		component.dropCoin = true;
		component.objectPoolName = "EnemyProjectile";
		component.Init();
		if (this.areaModel.areasComplete == 0)
		{
			component.Enable();
		}
		return component;
	}
}
