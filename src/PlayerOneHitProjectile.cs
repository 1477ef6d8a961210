/*
 * Projectile flying at 20 units per second that spins about its local z axis at 2000 degrees per
 * second during flight. On impact it runs the base hit handling and then broadcasts
 * PROJECTILE_HIT.
 */
using UnityEngine;

public class PlayerOneHitProjectile : ProjectileBase
{
	private float rotationSpeed = 2000;

	public override void Init()
	{
		speed = 20f;
		base.Init();
	}

	protected override GameObject SetSmokeTrailGameObject()
	{
		smokePoolName = "SmokeTrailEffect";
		return ObjectPoolModel.instance.GetObjectForType(smokePoolName, false);
	}
	
	public override void Update()
	{
		// The base Update only sets the position, so the spin applied here builds up over the
		// flight.
		Rotate();
		base.Update();
	}
	
	private void Rotate()
	{
		// _transform stays null until Init, so no rotation happens before the throw; at 60 fps
		// each frame turns about 33 degrees.
		if(_transform != null)
		{
			var deltaRotationSpeed = rotationSpeed * Time.deltaTime;
			var euler = new Vector3(0,0,-deltaRotationSpeed);
			
			_transform.Rotate(euler);
		}
	}

	protected override void ProjectileHit()
	{
		base.ProjectileHit();
		Messenger.Broadcast<GameObject>("PROJECTILE_HIT", currentTarget);
	}
}
