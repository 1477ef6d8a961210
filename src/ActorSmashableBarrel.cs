using UnityEngine;

/// <summary>
/// Barrel that breaks when a projectile hits it; it scores and drops its coin like any actor.
/// </summary>
public class ActorSmashableBarrel : ActorBase
{
	public override void PlayerDestroyedActor()
	{
		PlayEffect(EffectType.BarrelHit, transform.position);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.BarrelSmash);
		base.PlayerDestroyedActor();
	}
}
