using UnityEngine;

/// <summary>
/// Crate that breaks when a projectile hits it; it scores and drops its coin like any actor.
/// </summary>
public class ActorSmashableCrate : ActorBase
{
	public override void PlayerDestroyedActor()
	{
		PlayEffect(EffectType.BarrelHit, transform.position);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CrateSmash);
		base.PlayerDestroyedActor();
	}
}
