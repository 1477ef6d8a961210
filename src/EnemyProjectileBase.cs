/*
 * Base for enemy projectiles. Init caches the transform and records the start time. Subclasses
 * move the object and call ProjectileHitPlayerWhenClose each frame, which broadcasts a player hit
 * once the projectile is within 1.5 units of endPosition. When destroyed, the projectile returns
 * itself to its pool, requests a score and announces the destruction.
 */
using UnityEngine;

public abstract class EnemyProjectileBase : MonoBehaviour, IEnemyProjectile
{
	
	protected const float DISTANCE = 1.5f;

	public virtual void Init()
	{
		// Init must run before any subclass Update, because movement uses this cached transform
		// and startTime.
		_transform = transform;
		touched = false;
		startTime = Time.time;
	}

	public virtual void EnemyProjectileDestroyed()
	{
		DestroyObject();
		AddScore();
		Messenger.Broadcast("ENEMY_PROJECTILE_DESTROYED");
	}

	protected virtual void ProjectileHitPlayerWhenClose()
	{
		var hit = Distance(_transform.position, endPosition);

		// No flag is set, so the hit is broadcast on every call for as long as the projectile
		// stays in range.
		if(hit)
		{
			Messenger.Broadcast<GameObject>("ENEMY_PROJECTILE_HIT_PLAYER", gameObject);
		}
	}

	protected bool Distance(Vector3 position, Vector3 endPosition)
	{
		// Compares squared distances against 2.25, avoiding a square root; an offset of (1,1,0)
		// gives 2, which counts as a hit.
		var deltaPosition = position - endPosition;
		var dist = deltaPosition.sqrMagnitude;
		
		if(dist < DISTANCE * DISTANCE)
		{
			return true;
		}
		
		return false;
	}

	protected void AddScore()
	{
		// The score request is flagged as coming from an enemy projectile, adds score and uses no
		// multiplier.
		var addScore 		= new AddScore();
		addScore.position 	= transform.position;
		addScore.enemyProjectile = true;
		addScore.addScore 		= true;
		addScore.multiplier 	= false;
		
		Messenger.Broadcast("CALCULATE_SCORE", addScore);
	}

	public virtual void DestroyObject()
	{
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}

	public string objectPoolName { private get; set; }
	public Vector3 startPosition { get; set; }
	public Vector3 endPosition { get; set; }

	protected float startTime;
	protected bool touched;
	protected Transform _transform;
}
