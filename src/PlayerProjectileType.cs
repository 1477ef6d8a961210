/*
 * Player projectile kinds: Cork, Bomb or OneHit.
 */
using UnityEngine;

public enum PlayerProjectileType
{
	Cork,
	Bomb,
	OneHit,
}
