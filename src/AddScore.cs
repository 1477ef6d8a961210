/*
 * Describes one score event: its position, actor type, amount and several flags.
 */
using UnityEngine;

public struct AddScore
{
	public Vector3 position;
	public ActorType actorType;
	public bool enemyProjectile;
	public int amount;
    public bool addScore;
	public bool multiplier;
}
