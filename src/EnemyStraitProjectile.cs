/*
 * Moves an enemy projectile from startPosition to endPosition over five seconds and checks each
 * frame whether it has reached the player. Because the centre is subtracted from both ends and
 * then added back, the path reduces to a straight-line Lerp from start to end. After five seconds
 * Lerp clamps, so the projectile rests at endPosition.
 */
using UnityEngine;

public class EnemyStraitProjectile : EnemyProjectileBase
{
	private float journeyTime;

	public override void Init()
	{
		journeyTime = 5f;
		base.Init();
	}

	public void Update()
	{
		var center = (startPosition + endPosition) * 0.5f;
		
		center -= new Vector3(0, 1, 0);
		
		var riseRelCenter = startPosition - center;
		var setRelCenter = endPosition - center;
		
		var curTime = Time.time - startTime;
		// For example, 2.5 seconds after Init gives fracJourney 0.5, which puts the projectile at
		// the midpoint.
		var fracJourney = curTime/journeyTime;
		
		_transform.position = Vector3.Lerp(riseRelCenter, setRelCenter, fracJourney);		
		_transform.position += center;
		
		ProjectileHitPlayerWhenClose();
	}
}
