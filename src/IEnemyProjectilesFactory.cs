/*
 * Creates an enemy projectile GameObject of the given type, starting from an enemy's position.
 */
using UnityEngine;

public interface IEnemyProjectilesFactory
{
	GameObject Create( EnemyProjectileType enemyProjectileType, Vector3 enemyPosition );
}
