/*
 * Launches a curving projectile from the enemy toward the player's current position, reusing a
 * pooled coconut object. Unlike the coconut factory, it fires at once through Init and keeps the
 * projectile type the caller passed.
 */
using UnityEngine;

public class EnemyCurvingRockFactory 
{
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }

	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }

	public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
	{
		GameObject coconut = ObjectPoolModel.instance.GetObjectForType("Coconut", false);
		coconut.transform.position = enemyPosition;

		EnemyCurvingProjectile enemyCurvingProjectile = coconut.GetComponent<EnemyCurvingProjectile>();
		enemyCurvingProjectile.difficultyModel = difficultyModel;
		enemyCurvingProjectile.tutorialModel = tutorialModel;
		enemyCurvingProjectile.enemyProjectileType = enemyProjectileType;
		enemyCurvingProjectile.startPosition = enemyPosition;
		// Vector3 is a value type, so endPosition holds the player's position at this moment.
		enemyCurvingProjectile.endPosition = playerModel.position;
		enemyCurvingProjectile.rotateX = true;
		enemyCurvingProjectile.objectPoolName = "Coconut";
		enemyCurvingProjectile.Init();
		return coconut;
	}
}
