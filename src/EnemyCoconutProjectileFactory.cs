/*
 * Builds a coconut projectile in two stages. First the pooled object slides over 0.2 seconds from
 * a point above the enemy to a point slightly lower on z. Then, after a one-second wait, a fire
 * sound and a cannon smoke effect play and the projectile is launched through Init. The destroyed
 * flag is reset at creation and checked after the wait, so a coconut marked destroyed during the
 * delay is not fired. HOTween drives the slide and Coroutiner runs the delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class EnemyCoconutProjectileFactory 
{
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }

	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }

	public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
	{
		GameObject coconut = ObjectPoolModel.instance.GetObjectForType("Coconut", false);
		Vector3 startPositionProjectile = StartPositionProjectile(enemyPosition);
		Vector3 endPositionProjectile = EndPositionProjectile(enemyPosition);

		// The object is placed at the raised start before the tween, so the slide begins there
		// rather than wherever the pool left it.
		coconut.transform.localPosition = startPositionProjectile;
		EnemyCurvingProjectile coconutProjectile = coconut.GetComponent<EnemyCurvingProjectile>();
		coconutProjectile.difficultyModel = difficultyModel;
		coconutProjectile.tutorialModel = tutorialModel;
		coconutProjectile.enemyProjectileType = EnemyProjectileType.Coconut;
		coconutProjectile.rotateX = true;
		coconutProjectile.startPosition = startPositionProjectile;
		coconutProjectile.objectPoolName = "Coconut";
		coconutProjectile.destroyed = false;

		TweenParms parms = new TweenParms().Prop("localPosition", endPositionProjectile).
		OnComplete(() => {
			// The position is read when the tween completes, so the smoke effect appears where the
			// slide ended.
			Coroutiner.StartCoroutine (CoconutDelay(coconutProjectile, coconut.transform.position));
		});
		
		HOTween.To(coconut.transform, 0.2f, parms);
		return coconut;
	}

	private IEnumerator CoconutDelay(EnemyCurvingProjectile enemyCurvingProjectile, Vector3 coconutPosition) {
		yield return new WaitForSeconds(1);
		if (!enemyCurvingProjectile.destroyed) {
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoconutFire);
			EffectDetails cannonShootEffect = new EffectDetails();
			cannonShootEffect.effectType = EffectType.CannonSmoke;
			cannonShootEffect.position = coconutPosition;
			Messenger.Broadcast<EffectDetails>("PLAY_EFFECT", cannonShootEffect);
			enemyCurvingProjectile.Init(); 
		} 
	}

	private Vector3 StartPositionProjectile(Vector3 position) {
		Vector3 enemyPosition = position;
		float yValue = enemyPosition.y + 0.5747955f;
		float zValue = enemyPosition.z;
		return new Vector3(enemyPosition.x, yValue, zValue);
	}

	/// <summary>
	/// Example: an enemy at (2, 0, 5) gives a start of (2, 0.5747955, 5) and an end of (2,
	/// 0.5747955, 4.764622). Only z differs between the two points.
	/// </summary>
	private Vector3 EndPositionProjectile(Vector3 position) {
		Vector3 enemyPosition = position;
		float yValue = enemyPosition.y + 0.5747955f;
		float zValue = enemyPosition.z - 0.235378f;
		return new Vector3(enemyPosition.x, yValue, zValue);
	}
	
}
