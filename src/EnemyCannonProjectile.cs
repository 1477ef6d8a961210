using UnityEngine;

/// <summary>
/// Cannon enemy: throws the projectile type its factory gives it, on EnemyProjectile's cycle.
/// </summary>
public class EnemyCannonProjectile : EnemyProjectile
{
}
