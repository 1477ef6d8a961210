using UnityEngine;

/// <summary>
/// Hazard: hitting it costs score (CalculateScoreCommand gives it a negative amount).
/// </summary>
public class ActorShakingCactus : ActorBase
{
	public override void PlayerDestroyedActor()
	{
		PlayEffect(EffectType.CactusHit, transform.position);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CactusHit);
		base.PlayerDestroyedActor();
	}
}
