using UnityEngine;

/// <summary>
/// Hazard: hitting it costs score and splats the screen.
/// </summary>
public class ActorSplat : ActorBase
{
	public override void PlayerDestroyedActor()
	{
		Messenger.Broadcast("SPLAT_SCREEN");
		base.PlayerDestroyedActor();
	}
}
