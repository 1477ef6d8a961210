using System.Collections.Generic;
using UnityEngine;
using IoC;

/// <summary>
/// Creates the projectiles the enemies throw and keeps them in EnemyProjectilesModel until they
/// are gone: touched by the player (destroyed for score), reaching the player (game over), slashed
/// by the cutlass power-up, or cleaned up with the area. An area only completes once the model is
/// empty.
/// </summary>
public class EnemyProjectileController : IInitialize
{
	[Inject]
	public IEnemyProjectilesFactory enemyProjectilesFactory { private get; set; }

	[Inject]
	public EnemyProjectilesModel model { private get; set; }

	public void OnInject()
	{
		Messenger.AddListener<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", AddEnemyProjectile);
		Messenger.AddListener<GameObject, Vector3>("TOUCHED", ProjectileTouched);
		Messenger.AddListener<GameObject>("ENEMY_PROJECTILE_HIT_PLAYER", ProjectileHitPlayer);
		Messenger.AddListener("DESTROY_ALL_ENEMY_PROJECTILES", DestroyAllProjectiles);
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", RemoveAllProjectiles);
	}

	private void AddEnemyProjectile(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
	{
		GameObject projectile = enemyProjectilesFactory.Create(enemyProjectileType, enemyPosition);
		if (projectile != null)
		{
			model.AddProjectile(projectile);
		}
	}

	/// <summary>
	/// Taken out of the model before it is destroyed, as the destroy message checks whether the
	/// area is complete.
	/// </summary>
	private void ProjectileTouched(GameObject touchedObj, Vector3 hitPoint)
	{
		if (model.IsEnemyProjectile(touchedObj))
		{
			model.RemoveProjectile(touchedObj);
			Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT_PROJECTILE", hitPoint);
			touchedObj.GetComponent<EnemyProjectileBase>().EnemyProjectileDestroyed();
		}
	}

	/// <summary>
	/// The projectile goes back to the pool, so it reports the hit only once.
	/// </summary>
	private void ProjectileHitPlayer(GameObject projectile)
	{
		model.RemoveProjectile(projectile);
		projectile.GetComponent<EnemyProjectileBase>().DestroyObject();
		Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.Projectile);
	}

	private void DestroyAllProjectiles()
	{
		foreach (EnemyProjectileBase projectile in TakeAllProjectiles())
		{
			projectile.EnemyProjectileDestroyed();
		}
	}

	private void RemoveAllProjectiles(AllowDropCoins allowDropCoins)
	{
		foreach (EnemyProjectileBase projectile in TakeAllProjectiles())
		{
			projectile.DestroyObject();
		}
	}

	/// <summary>
	/// Empties the model and gives the projectiles still in play; one already back in its pool
	/// (the tutorial's fruit pools itself) is inactive and left there.
	/// </summary>
	private List<EnemyProjectileBase> TakeAllProjectiles()
	{
		List<EnemyProjectileBase> projectiles = new List<EnemyProjectileBase>();
		foreach (GameObject projectile in model.GetAllProjectiles())
		{
			if (projectile.activeSelf)
			{
				projectiles.Add(projectile.GetComponent<EnemyProjectileBase>());
			}
		}
		model.ClearEnemy();
		return projectiles;
	}
}
