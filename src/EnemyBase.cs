using UnityEngine;

/// <summary>
/// An actor that counts as a kill for the area (ENEMY_DESTROYED) when the player destroys it, and
/// disappears in a puff unless playDestroyEffect was cleared (the trap door's actors).
/// </summary>
public abstract class EnemyBase : ActorBase
{
	public override void PlayerDestroyedActor()
	{
		base.PlayerDestroyedActor();
		Messenger.Broadcast("ENEMY_DESTROYED");
	}

	public override void DestroyActor()
	{
		if (!destroy && playDestroyEffect)
		{
			PlayEffect(EffectType.EnemyDisappear, transform.position);
		}
		base.DestroyActor();
	}
}
