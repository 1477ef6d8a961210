/*
 * Bomb projectile flying at 20 units per second with a smoke trail. On impact it runs the base hit
 * handling, then plays the bomb explosion effect at the impact point, reports the hit target,
 * plays the exploding-barrel sound and broadcasts the impact position.
 */
using UnityEngine;

public class PlayerBombProjectile : ProjectileBase
{
	public override void Init()
	{
		// Speed must be set before base.Init, because the base computes the journey time from
		// speed during Init.
		speed = 20f;
		base.Init();
	}

	protected override GameObject SetSmokeTrailGameObject()
	{
		smokePoolName = "SmokeTrailEffect";
		return ObjectPoolModel.instance.GetObjectForType(smokePoolName, false);
	}
	
	protected override void ProjectileHit()
	{
		// The base call stops the flight and hides the renderer but leaves the transform in place,
		// so the effect position below is still the impact point.
		base.ProjectileHit();

		var effectDetails = new EffectDetails();
		effectDetails.effectType = EffectType.BombPowerUpExplosion;
		effectDetails.position = _transform.position;

		Messenger.Broadcast<EffectDetails>("PLAY_EFFECT", effectDetails);
		Messenger.Broadcast<GameObject>("PROJECTILE_HIT", currentTarget);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ExplodingBarrel);
		Messenger.Broadcast<Vector3>("BOMB_PROJECTILE_HIT", _transform.position);
	}

	public ActorModel actorModel { private get; set; }
	public IGenerateAreaModel generateAreaModel { private get; set; }
}
