/*
 * Builds a pooled shield bomb enemy that fires projectiles. It receives the power-up model, the
 * tile grid, the projectile type from ActorData, coin dropping with zero offset and a
 * difficulty-based state-change speed. It is enabled at once only before any area has been
 * completed.
 */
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
		GameObject enemyShieldBombProjectile = ObjectPoolModel.instance.GetObjectForType("EnemyShieldBombProjectile", false);
		enemyShieldBombProjectile.transform.parent = actorData.parent;
		enemyShieldBombProjectile.transform.localPosition = actorData.position;
		EnemyWithShieldBombProjectile shieldBombProjectile = enemyShieldBombProjectile.GetComponent<EnemyWithShieldBombProjectile>();
		shieldBombProjectile.actorType = actorData.actorType;
		shieldBombProjectile.powerUpModel = powerUpModel;
		shieldBombProjectile.tileGridModel = tileGridModel;
		shieldBombProjectile.dropCoin = true;
		shieldBombProjectile.coinOffset = Vector3.zero;
		shieldBombProjectile.enemyProjectileType = actorData.projectile;
		shieldBombProjectile.changeStateSpeed = ChangeStateSpeed();
		shieldBombProjectile.objectPoolName = "EnemyShieldBombProjectile";
		shieldBombProjectile.Init();
		// Enable is skipped whenever at least one area has been completed.
		if (areaModel.areasComplete == 0) {
			shieldBombProjectile.Enable();
		}
		return shieldBombProjectile;
	}

	/// <summary>
	/// Difficulty 1 to 10 gives 2.0 down to 1.1, dropping 0.1 per level, so difficulty 7 gives 1.4.
	/// Every other value falls through to 1.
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
