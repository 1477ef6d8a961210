/*
 * Builds a banana projectile for an enemy throw. It takes a pooled object, hands it the difficulty
 * and tutorial models and the enemy's position as its start, launches it through Init, then
 * broadcasts the throw sound.
 */
using UnityEngine;

public class EnemyBananaProjectileFactory 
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
		GameObject banana = ObjectPoolModel.instance.GetObjectForType("Banana", false);
		EnemyCurvingProjectile bananaProjectile = banana.GetComponent<EnemyCurvingProjectile>();
		bananaProjectile.difficultyModel = difficultyModel;
		bananaProjectile.tutorialModel = tutorialModel;
		// The type is set to Banana whatever value the caller passes in.
		bananaProjectile.enemyProjectileType = EnemyProjectileType.Banana;
		bananaProjectile.rotateZ = true;
		bananaProjectile.startPosition = enemyPosition;
		bananaProjectile.objectPoolName = "Banana";
		// Init comes last, after every field it may read has been assigned.
		bananaProjectile.Init();
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.EnemyProjectileThrow);
		return banana;
	}

}
