using UnityEngine;

/// <summary>
/// Hazard: its negative score (CalculateScoreCommand) counts only during an area skip.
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
