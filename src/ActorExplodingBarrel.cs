using UnityEngine;

/// <summary>
/// Barrel that explodes when destroyed by the player, hitting every actor near it
/// (BOMB_PROJECTILE_HIT, as the player's bomb projectile does).
/// </summary>
public class ActorExplodingBarrel : ActorBase
{
	public IGenerateAreaModel generateAreaModel { private get; set; }
	public ActorModel enemyModel { private get; set; }

	public override void PlayerDestroyedActor()
	{
		// Taken before pooling moves the object.
		Vector3 position = transform.position;

		PlayEffect(EffectType.ExplodingBarrel, position);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ExplodingBarrel);
		base.PlayerDestroyedActor();
		Messenger.Broadcast<Vector3>("BOMB_PROJECTILE_HIT", position);
	}
}
