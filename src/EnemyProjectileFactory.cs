/*
 * Spawns a projectile enemy from the "EnemyProjectile" pool with the tile grid, the spawn data's
 * projectile type and coin drop, then initialises it.
 */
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

	public IActor Create(ActorData actorData)
	{
		GameObject enemyObject = ObjectPoolModel.instance.GetObjectForType("EnemyProjectile", false);
		enemyObject.transform.parent = actorData.parent;
		enemyObject.transform.localPosition = actorData.position;
		EnemyProjectile enemy = enemyObject.GetComponent<EnemyProjectile>();
		enemy.actorType = actorData.actorType;
		enemy.tileGridModel = this.tileGridModel;
		enemy.enemyProjectileType = actorData.projectile;
		enemy.dropCoin = true;
		enemy.objectPoolName = "EnemyProjectile";
		enemy.Init();
		// Enable follows Init only while areasComplete is zero; otherwise the enemy is returned
		// without it.
		if (this.areaModel.areasComplete == 0)
		{
			enemy.Enable();
		}
		return enemy;
	}
}
