using UnityEngine;

/// <summary>
/// Tile that flips over the first time it is touched, which counts towards the exit. Hits don't
/// affect it.
/// </summary>
public class ActorFlipTile : ActorBase
{
	private bool flipped;

	public override void Init()
	{
		flipped = false;
		transform.localEulerAngles = Vector3.zero;
		base.Init();
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (!flipped)
		{
			flipped = true;
			transform.Rotate(180.0F, 0.0F, 0.0F);
			Messenger.Broadcast("EXIT_TRIGGER");
		}
	}

	public override void ProjectileHit()
	{
	}
}
