using UnityEngine;

/// <summary>
/// Tile that slides one tile in the swipe's direction when that tile is free on the grid, or holds
/// an exit switch, which it then covers. Touches and hits don't affect it.
/// </summary>
public class ActorTileSlide : ActorBase
{
	public TileGridModel tileGridModel { private get; set; }

	public override void Init()
	{
		base.Init();
		Messenger.AddListener<Swipe>("SWIPE", Slide);
	}

	private void Slide(Swipe swipe)
	{
		Vector3 position = transform.localPosition;
		float x = position.x;
		float z = position.z;

		// Up the screen is away from the player, along +z.
		switch (swipe)
		{
			case Swipe.UP: z++; break;
			case Swipe.DOWN: z--; break;
			case Swipe.LEFT: x--; break;
			case Swipe.RIGHT: x++; break;
			default: return;
		}

		if (!tileGridModel.IsValidTile(x, z)) return;

		bool exitSwitch = tileGridModel.IsExitSwitch(x, z);
		if (tileGridModel.IsTileInUse(x, z) && !exitSwitch) return;

		Messenger.Broadcast<GameObject>("REMOVE_GAME_OBJECT_FROM_TILE_GRID", gameObject);
		transform.localPosition = new Vector3(x, position.y, z);

		if (exitSwitch)
		{
			// The grid destroys the pad and gives its tile to this one.
			Messenger.Broadcast<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH", gameObject);
			Messenger.Broadcast("EXIT_TRIGGER");
		}
		else
		{
			Messenger.Broadcast<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID", gameObject);
		}
	}

	public override void Touched(Vector3 hitPoint)
	{
	}

	public override void ProjectileHit()
	{
	}

	public override void DestroyActor()
	{
		if (Messenger.eventTable.ContainsKey("SWIPE")) Messenger.RemoveListener<Swipe>("SWIPE", Slide);
		base.DestroyActor();
	}
}
