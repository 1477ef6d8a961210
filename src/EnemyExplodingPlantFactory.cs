/*
 * Spawns an exploding plant from the "EnemyExplodingPlant" pool, configured through an
 * EnemyProjectile component with coin drop, a zero coin offset and the spawn data's projectile
 * type, then initialised.
 */
using UnityEngine;

public class EnemyExplodingPlantFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject plantObject = ObjectPoolModel.instance.GetObjectForType("EnemyExplodingPlant", false);
		plantObject.transform.parent = actorData.parent;
		plantObject.transform.localPosition = actorData.position;
		EnemyProjectile plant = plantObject.GetComponent<EnemyProjectile>();
		plant.actorType = actorData.actorType;
		plant.dropCoin = true;
		plant.coinOffset = Vector3.zero;
		plant.enemyProjectileType = actorData.projectile;
		plant.objectPoolName = "EnemyExplodingPlant";
		plant.Init();
		return plant;
	}
}
