/*
 * Offers two teardown calls for an enemy projectile: EnemyProjectileDestroyed and DestroyObject.
 */
using UnityEngine;

public interface IEnemyProjectile 
{
	void EnemyProjectileDestroyed();
	void DestroyObject();
}
