using UnityEngine;

/// <summary>
/// Bomb on a chain that swings round its block at radius; the block is pooled with it.
/// </summary>
public class EnemyBombOnChain : EnemyBomb
{
	/// <summary>
	/// Degrees per second. The code holds no chain speed; this is the spiked block's own rotation
	/// speed.
	/// </summary>
	private const float SPEED = 100.0F;

	public Vector3 orbitPosition { private get; set; }
	public float radius { private get; set; }
	public GameObject block { private get; set; }
	public string blockObjectPoolName { private get; set; }

	public override void Init()
	{
		addToTileGrid = false;
		base.Init();
		transform.localPosition = (transform.localPosition - orbitPosition).normalized * radius + orbitPosition;
	}

	public void Update()
	{
		if (block != null)
		{
			transform.RotateAround(block.transform.position, Vector3.up, SPEED * Time.deltaTime);
		}
	}

	public override void DestroyActor()
	{
		if (!destroy)
		{
			ObjectPoolModel.instance.PoolObject(block, blockObjectPoolName);
			block = null;
			base.DestroyActor();
		}
	}
}
