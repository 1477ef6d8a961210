/*
 * Cork projectile at the base speed of 30 with a smoke trail; after the base hit handling it
 * broadcasts PROJECTILE_HIT with the target.
 */
using UnityEngine;

public class PlayerCorkProjectile : ProjectileBase
{
	protected override GameObject SetSmokeTrailGameObject()
	{
		smokePoolName = "SmokeTrailEffect";
		return ObjectPoolModel.instance.GetObjectForType(smokePoolName, false);
	}

	protected override void ProjectileHit()
	{
		base.ProjectileHit();
		Messenger.Broadcast<GameObject>("PROJECTILE_HIT", currentTarget);
	}
}
