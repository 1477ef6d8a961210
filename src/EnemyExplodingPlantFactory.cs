using UnityEngine;

public class EnemyExplodingPlantFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("EnemyExplodingPlant", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		// Exploding plants reuse the EnemyProjectile component with the projectile type from
		// actorData.
		EnemyProjectile component = objectForType.GetComponent<EnemyProjectile>();
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		component.enemyProjectileType = actorData.projectile;
		component.objectPoolName = "EnemyExplodingPlant";
		component.Init();
		return component;
	}
}
