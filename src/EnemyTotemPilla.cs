using UnityEngine;

/// <summary>
/// Totem pillar: a plain enemy that the spiked blocks its factory adds orbit.
/// </summary>
public class EnemyTotemPilla : EnemyBase
{
}
