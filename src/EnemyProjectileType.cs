/*
 * Kinds of enemy projectile passed to IEnemyProjectilesFactory.Create, with None as the first
 * member.
 */
using UnityEngine;

public enum EnemyProjectileType
{
	None,
	CurvingRock,
	Coconut,
    Banana,
    MultipleCannon,
}
