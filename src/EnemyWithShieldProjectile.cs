/*
 * A projectile that switches between a shield and an exposed enemy, without the fire and ice
 * looks. Enable goes straight to Disappear, so the first switch to the enemy form comes 2 s after
 * Enable. After that, DisappearAnimation adds a random wait, the change effect and audio before
 * each swap. Only the enemy form drops coins and sets spin. A shield touch scores only while the
 * power-up is in use and otherwise resets touched. DestroyActor stops audio and pools the change
 * effect.
 */
using UnityEngine;
using System.Collections;

public class EnemyWithShieldProjectile : EnemyProjectile
{
	private const string effectName = "TikiChangeStateEffect";

	private bool visible;
    private GameObject effect;
	
	//public
    public GameObject enemy;
    public GameObject shield;

	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	public float changeStateSpeed
	{
		private get;
		set;
	}

	public override void Init()
	{
		visible = false;
		shield.renderer.enabled = true;
		enemy.renderer.enabled = false;
		base.Init();
	}

	public override void Enable()
	{
        RemoveEndAreaListener();
		StartCoroutine(Disappear());
	}

	private IEnumerator DisappearAnimation()
	{
        // Wait between changeStateSpeed and one second more, for example 1.5 to 2.5 s for a value
        // of 1.5.
        float waitTime = Random.Range(changeStateSpeed, changeStateSpeed + 1.0f);
        yield return new WaitForSeconds(waitTime);

		Vector3 position = new Vector3(0.6f, 0.0f, 0.0f);
		effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);
		effect.transform.parent = transform;
		effect.transform.localPosition = position;
		effect.transform.localEulerAngles = Vector3.zero;

		Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.TikiTransformation);

		StartCoroutine(Disappear());
	}

	private IEnumerator Disappear()
	{
		yield return new WaitForSeconds(2);
        
        PlayEffect(EffectType.TikiChangePoofEffect, transform.position);
        shield.renderer.enabled = visible;
        enemy.renderer.enabled = !visible;
        // visible flips after the renderers are set from its old value, so the first pass shows
        // the enemy and hides the shield.
        visible = !visible;
        dropCoin = visible;

        if (visible)
        {
            spin = true;
        }

		StartCoroutine(DisappearAnimation());
	}

    public override void Touched(Vector3 hitPoint)
    {
        if (visible)
        {
            base.Touched(hitPoint);
        }
        else if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
		{
			Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.RockHammerHit);
			Messenger.Broadcast<PlayerAnimation>(EventType.PLAYER_ANIMATION, PlayerAnimation.GameSlash);
			base.ProjectileHit();
		}
		else
		{
			// touched is reset, so a shield touch without the power-up is not kept as a hit.
			touched = false;
		}
	}

	public override void DestroyActor()
	{
		Messenger.Broadcast<GameObject>(EventType.STOP_AUDIO, gameObject);

		// The change effect is pooled only if one was fetched and is still active.
		if (effect != null && effect.activeSelf)
		{
			ObjectPoolModel.instance.PoolObject(effect, effectName);
		}

		base.DestroyActor();
	}
}
