/*
 * Builds a pooled shield enemy that shoots. It receives the power-up model, the tile grid, its
 * projectile type from ActorData, coin dropping with zero offset and a difficulty-based
 * state-change speed. It is enabled at creation only when no area has been completed.
 */
using UnityEngine;

public class EnemyWithShieldProjectileFactory : IActorFactory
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
		GameObject enemyShieldProjectile = ObjectPoolModel.instance.GetObjectForType("EnemyShieldProjectile", false);
		enemyShieldProjectile.transform.parent = actorData.parent;
		enemyShieldProjectile.transform.localPosition = actorData.position;
		EnemyWithShieldProjectile shieldProjectile = enemyShieldProjectile.GetComponent<EnemyWithShieldProjectile>();
		shieldProjectile.actorType = actorData.actorType;
		shieldProjectile.powerUpModel = powerUpModel;
		shieldProjectile.tileGridModel = tileGridModel;
		shieldProjectile.dropCoin = true;
		shieldProjectile.coinOffset = Vector3.zero;
		shieldProjectile.enemyProjectileType = actorData.projectile;
		shieldProjectile.changeStateSpeed = ChangeStateSpeed();
		shieldProjectile.objectPoolName = "EnemyShieldProjectile";
		shieldProjectile.Init();
		// Enable is skipped once areasComplete is above zero.
		if (areaModel.areasComplete == 0) {
			shieldProjectile.Enable();
		}
		return shieldProjectile;
	}

	/// <summary>
	/// Difficulty d from 1 to 10 gives 2.1 minus 0.1 times d, so difficulty 3 gives 1.8. Values
	/// outside that range give 1.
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
