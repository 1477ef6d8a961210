/*
 * Base for player projectiles. Init aims at the current target, fixes the end point, computes the
 * journey time as distance divided by speed, attaches a pooled smoke trail, detaches the object
 * from its parent and starts the flight. Update moves the projectile and its trail by Time.time.
 * Within 0.2 units of the end point, ProjectileHit stops the flight, hides the renderer, notifies
 * the projectile model and broadcasts SHOW_CORK, pairing with the HIDE_CORK sent at the throw.
 * After two seconds, the trail and the projectile return to their pools.
 */
using UnityEngine;
using System.Collections;

public abstract class ProjectileBase : MonoBehaviour
{
	private const float DISTANCE = 0.2f;

	protected float speed = 30f;

	public GameObject currentTarget { protected get; set; }

	public PlayerProjectile playerProjectile { private get; set; }

	public PlayerProjectileModel playerProjectileModel { private get; set; }

	protected abstract GameObject SetSmokeTrailGameObject();

	public Vector3 endPosition { get; private set; }

	public virtual void Init()
	{
		throwProjectile = false;
		// The end point is fixed here, so the projectile does not follow a target that moves
		// later.
		endPosition = currentTarget.transform.position;
		
		_transform = transform;
		
		_transform.LookAt(currentTarget.transform);
		// After LookAt points local z at the target, this turns the object a further -90 degrees
		// about local y.
		_transform.Rotate(0, -90, 0);
		
		ThrowProjectile();
	}

	private void ThrowProjectile()
	{
		Messenger.Broadcast("HIDE_CORK");

		startPosition = _transform.position;

		// A distance of 15 at speed 30 gives a journey of 0.5 seconds; subclasses set speed before
		// calling base Init.
		journeyTime = Vector3.Distance(startPosition, endPosition) / speed;
		startTime = Time.time;

		smokeTrail = SetSmokeTrailGameObject();
		smokeTrailTransform = smokeTrail.transform;
		smokeTrailTransform.position = _transform.position;
		smokeTrail.particleSystem.simulationSpace = ParticleSystemSimulationSpace.Local;

		// Detached so that movement of the former parent no longer carries the projectile.
		_transform.parent = null;

		throwProjectile = true;
	}

	public virtual void Update()
	{
		if(throwProjectile == true)
		{
			// Since the centre is subtracted from both ends and added back afterwards, the path
			// equals a straight Lerp from start to end.
			var center = (startPosition + endPosition) * 0.5f;

			center -= new Vector3(0, 1, 0);

			var riseRelCenter = startPosition - center;
			var setRelCenter = endPosition - center;

			var curTime = Time.time - startTime;
			// Past journeyTime Lerp clamps at the target, so the hit check is sure to pass.
			var fracJourney = curTime/journeyTime;

			_transform.position = Vector3.Lerp(riseRelCenter, setRelCenter, fracJourney);		
			_transform.position += center;

			smokeTrailTransform.position = _transform.position;

			// In world space, particles already emitted stay where they were as the trail moves;
			// the switch happens once, on the first frame of flight.
			if(smokeTrail.particleSystem.simulationSpace == ParticleSystemSimulationSpace.Local)
			{
				smokeTrail.particleSystem.simulationSpace = ParticleSystemSimulationSpace.World;
			}

			EndThrowProjectile();
		}
	}

	private void EndThrowProjectile()
	{
		// A hit means a squared distance under 0.04, that is, within 0.2 units.
		var hit = Distance(_transform.position, endPosition);
		
		if(hit)
		{
			ProjectileHit();
		}
	}
	
	private bool Distance(Vector3 position, Vector3 endPosition)
	{
		var deltaPosition = position - endPosition;
		var dist = deltaPosition.sqrMagnitude;
		
		if(dist < DISTANCE * DISTANCE)
		{
			return true;
		}
		
		return false;
	}
	
	protected virtual void ProjectileHit()
	{
		throwProjectile = false;
		// The renderer stays hidden while the trail fades and is re-enabled just before pooling,
		// so a reused projectile is visible again.
		renderer.enabled = false;

		playerProjectileModel.ProjectileHit(playerProjectile);

		Messenger.Broadcast("SHOW_CORK");

		StartCoroutine(KillSmokeTail());
	}

	private IEnumerator KillSmokeTail()
	{
		// WaitForSeconds uses scaled time, so while the game is paused with timeScale 0 the
		// cleanup waits.
		yield return new WaitForSeconds(2f);

		smokeTrail.particleSystem.Clear();
		ObjectPoolModel.instance.PoolObject(smokeTrail, smokePoolName);

		renderer.enabled = true;

		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}
	
	public	string objectPoolName { private get; set; }
	public	string smokePoolName { protected get; set; }

	protected	Vector3			startPosition;
	protected	float			journeyTime;
	protected	float			startTime;
	protected	bool			throwProjectile;
	
	protected	GameObject		smokeTrail;
	private		Transform		smokeTrailTransform;
	
	protected	Transform		_transform;
}
