/*
 * Routes an enemy projectile request to the sub-factory for its EnemyProjectileType and returns
 * the GameObject that sub-factory builds. All the construction work happens in the injected
 * sub-factories.
 */
using UnityEngine;

public class EnemyProjectilesFactory : IEnemyProjectilesFactory
{
	[IoC.Inject]
	public EnemyCurvingRockFactory enemyCurvingRockFactory { private get; set; }

	[IoC.Inject]
	public EnemyCoconutProjectileFactory enemyCoconutProjectileFactory { private get; set; }

	[IoC.Inject]
	public EnemyBananaProjectileFactory enemyBananaProjectileFactory { private get; set; }

	[IoC.Inject]
	public EnemyMultipleCannonFactory enemyMultipleCannonFactory { private get; set; }

	public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
	{
		switch (enemyProjectileType) {
		case EnemyProjectileType.CurvingRock: 
			return this.enemyCurvingRockFactory.Create(enemyProjectileType, enemyPosition);
		case EnemyProjectileType.Coconut: 
			return this.enemyCoconutProjectileFactory.Create(enemyProjectileType, enemyPosition);
		case EnemyProjectileType.Banana: 
			return this.enemyBananaProjectileFactory.Create(enemyProjectileType, enemyPosition);
		case EnemyProjectileType.MultipleCannon: 
			return this.enemyMultipleCannonFactory.Create(enemyProjectileType, enemyPosition);
		// Any other type yields null, so callers must check the result before using it.
		default:
			return null;
		}
	}
}
