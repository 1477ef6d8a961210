using UnityEngine;

/// <summary>
/// Exit switch on the tile grid: a slid tile that lands on it covers it (ActorTileSlide), which
/// takes the pad away and counts towards the exit. Touches and hits don't affect it.
/// </summary>
public class ActorPressurePad : ActorBase
{
	public override void Init()
	{
		base.Init();
		Messenger.Broadcast<GameObject>("ADD_EXIT_SWITCH", gameObject);
	}

	public override void Touched(Vector3 hitPoint)
	{
	}

	public override void ProjectileHit()
	{
	}
}
