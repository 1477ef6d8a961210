using UnityEngine;

/// <summary>
/// One tile of TileGridModel's grid: what stands on it and what the tile allows.
/// </summary>
public struct TileGridInfo
{
	public GameObject gameObject;
	public bool inUse;
	public bool exitSwitch;
	public bool throwProjectile;
}
