using UnityEngine;

public class EnemyWithShieldBombProjectileFactory : IActorFactory
{
	[IoC.Inject]
	public AreaModel areaModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public TileGridModel tileGridModel { private get; set; }

	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }

	public IActor Create(ActorData actorData)
	{
		GameObject enemyStaticShieldBomb = ObjectPoolModel.instance.GetObjectForType("EnemyShieldBombProjectile", false);
		enemyStaticShieldBomb.transform.parent = actorData.parent;
		enemyStaticShieldBomb.transform.localPosition = actorData.position;
		EnemyWithShieldBombProjectile enemyStaticShieldBombClass = enemyStaticShieldBomb.GetComponent<EnemyWithShieldBombProjectile>();
		enemyStaticShieldBombClass.actorType = actorData.actorType;
		enemyStaticShieldBombClass.powerUpModel = powerUpModel;
		enemyStaticShieldBombClass.tileGridModel = tileGridModel;
		enemyStaticShieldBombClass.dropCoin = true;
		enemyStaticShieldBombClass.coinOffset = Vector3.zero;
		// The projectile kind comes from level data, so this enemy fires whatever kind the area
		// asks for.
		enemyStaticShieldBombClass.enemyProjectileType = actorData.projectile;
		enemyStaticShieldBombClass.changeStateSpeed = ChangeStateSpeed();
		enemyStaticShieldBombClass.objectPoolName = "EnemyShieldBombProjectile";
		enemyStaticShieldBombClass.Init();
		// Enabled straight away only while areasComplete is 0; in later areas it stays off until
		// something else enables it.
		if (areaModel.areasComplete == 0) {
			enemyStaticShieldBombClass.Enable();
		}
		return enemyStaticShieldBombClass;
	}

	/// <summary>
	/// Same table as the other shield factories: difficulty 1 gives 2.0, and each level after that
	/// is 0.1 lower down to 1.1 at 10. Anything else gives 1.0.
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
