/*
 * Spawns a cannon from the "EnemyCannon" pool as an EnemyCannonProjectile, giving it the tile
 * grid, coin settings and the spawn data's projectile type before Init.
 */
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
		GameObject cannonObject = ObjectPoolModel.instance.GetObjectForType("EnemyCannon", false);
		cannonObject.transform.parent = actorData.parent;
		cannonObject.transform.localPosition = actorData.position;
		EnemyCannonProjectile cannon = cannonObject.GetComponent<EnemyCannonProjectile>();
		cannon.actorType = actorData.actorType;
		cannon.tileGridModel = this.tileGridModel;
		cannon.dropCoin = true;
		cannon.coinOffset = Vector3.zero;
		cannon.enemyProjectileType = actorData.projectile;
		cannon.objectPoolName = "EnemyCannon";
		cannon.Init();
		// Enable is called here only while areasComplete is zero; in later areas the cannon is
		// returned without this call.
		if (this.areaModel.areasComplete == 0)
		{
			cannon.Enable();
		}
		return cannon;
	}
}
