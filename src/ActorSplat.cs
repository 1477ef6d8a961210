using UnityEngine;

/// <summary>
/// Hazard: hitting it splats the screen; like the cactus, its negative score counts only during an
/// area skip.
/// </summary>
public class ActorSplat : ActorBase
{
	public override void PlayerDestroyedActor()
	{
		Messenger.Broadcast("SPLAT_SCREEN");
		base.PlayerDestroyedActor();
	}
}
