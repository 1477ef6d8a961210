/*
 * Builds a pooled static shield bomb enemy with the tutorial, power-up and area models and a
 * state-change speed set by difficulty. It is enabled straight after Init only when no areas have
 * been completed yet.
 */
using UnityEngine;

public class EnemyWithShieldBombFactory : IActorFactory
{
	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public AreaModel areaModel { private get; set; }

	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }

	public IActor Create(ActorData actorData)
	{
		GameObject enemyStaticShieldBomb = ObjectPoolModel.instance.GetObjectForType("EnemyStaticShieldBomb", false);
		enemyStaticShieldBomb.transform.parent = actorData.parent;
		enemyStaticShieldBomb.transform.localPosition = actorData.position;
		EnemyWithShieldBomb shieldBomb = enemyStaticShieldBomb.GetComponent<EnemyWithShieldBomb>();
		shieldBomb.tutorialModel = tutorialModel;
		shieldBomb.actorType = actorData.actorType;
		shieldBomb.powerUpModel = powerUpModel;
		shieldBomb.coinOffset = Vector3.zero;
		shieldBomb.areaModel = areaModel;
		shieldBomb.changeStateSpeed = ChangeStateSpeed();
		shieldBomb.objectPoolName = "EnemyStaticShieldBomb";
		shieldBomb.Init();
		// When areasComplete is above zero, Enable is not called here.
		if (areaModel.areasComplete == 0) {
			shieldBomb.Enable();
		}
		return shieldBomb;
	}

	/// <summary>
	/// Maps difficulty 1 to 10 onto 2.0 down to 1.1, in steps of 0.1. Any other value, including 0
	/// or anything above 10, gives 1. Example: difficulty 4 gives 1.7.
	/// </summary>
	private float ChangeStateSpeed() {
		switch (difficultyModel.difficulty) {
		case 1:
			return 2f;
		case 2:
			return 1.9f;
		case 3:
			return 1.8f;
		case 4:
			return 1.7f;
		case 5:
			return 1.6f;
		case 6:
			return 1.5f;
		case 7:
			return 1.4f;
		case 8:
			return 1.3f;
		case 9:
			return 1.2f;
		case 10:
			return 1.1f;
		default:
			return 1f;
		}
	}

}
