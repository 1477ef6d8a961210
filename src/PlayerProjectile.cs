/*
 * A player projectile request: the targeted actor and the projectile type.
 */
using UnityEngine;
 	
public struct PlayerProjectile
{
	public ActorTargeted actorTargeted;
	public PlayerProjectileType projectileType;
}
