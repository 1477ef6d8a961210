using UnityEngine;

/// <summary>
/// The area's exit: closed to touches and hits; it clears away once enough exit triggers are counted
/// (EXIT_END).
/// </summary>
public class ActorExit : ActorBase
{
	public override void Init()
	{
		base.Init();
		Messenger.AddListener("EXIT_END", Open);
	}

	private void Open()
	{
		PlayerDestroyedActor();
	}

	public override void Touched(Vector3 hitPoint)
	{
	}

	public override void ProjectileHit()
	{
	}

	public override void DestroyActor()
	{
		if (Messenger.eventTable.ContainsKey("EXIT_END")) Messenger.RemoveListener("EXIT_END", Open);
		base.DestroyActor();
	}
}
