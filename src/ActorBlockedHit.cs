using UnityEngine;

/// <summary>
/// Wall: it can be targeted, but blocks the hit and stays.
/// </summary>
public class ActorBlockedHit : ActorBase
{
	public override void ProjectileHit()
	{
		PlayEffect(EffectType.RockHitEffect, transform.position);
		// Cleared so it can be targeted again.
		touched = false;
	}
}
