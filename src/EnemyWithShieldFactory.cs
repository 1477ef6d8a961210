/*
 * Builds a pooled static shield enemy with the power-up model and a state-change speed chosen by
 * difficulty. Enable is called right after Init only while areasComplete is 0.
 */
using UnityEngine;

public class EnemyWithShieldFactory : IActorFactory
{
	[IoC.Inject]
	public AreaModel areaModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }

	public IActor Create(ActorData actorData)
	{
		GameObject enemyStaticShield = ObjectPoolModel.instance.GetObjectForType("EnemyStaticShield", false);
		enemyStaticShield.transform.parent = actorData.parent;
		enemyStaticShield.transform.localPosition = actorData.position;
		EnemyWithShield shield = enemyStaticShield.GetComponent<EnemyWithShield>();
		shield.actorType = actorData.actorType;
		shield.powerUpModel = powerUpModel;
		shield.coinOffset = Vector3.zero;
		shield.changeStateSpeed = ChangeStateSpeed();
		shield.objectPoolName = "EnemyStaticShield";
		shield.Init();
		if (areaModel.areasComplete == 0) {
			shield.Enable();
		}
		return shield;
	}

	/// <summary>
	/// Difficulty 1 gives 2, and each level up to 10 subtracts 0.1, so 10 gives 1.1. Anything
	/// outside 1 to 10 gives 1.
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
