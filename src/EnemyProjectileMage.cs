/*
 * Projectile enemy that also blinks in and out of view. Enable starts the Disappear loop alongside
 * the base spin-and-throw loop. Each cycle waits between changeStateSpeed and one second more,
 * then flips the renderers and this component's enabled flag, so Update and its spinning run only
 * while visible. On reappearing it may throw at once, and it ignores touches and projectile hits
 * while hidden.
 */
using UnityEngine;
using System.Collections;

public class EnemyProjectileMage : EnemyProjectile
{
    bool visible;
    
    public GameObject enemy;
    public GameObject shadow;

    public float changeStateSpeed { private get; set; }

    public override void Init()
    {
        enemy.renderer.enabled = true;
        shadow.renderer.enabled = true;
        enabled = true;
        visible = true;
        base.Init();
    }

    public override void Enable()
    {
        StartCoroutine(Disappear());
        base.Enable();
    }

    IEnumerator Disappear()
    {
        float waitTime = Random.Range(changeStateSpeed, (changeStateSpeed + 1.0F));
        yield return new WaitForSeconds(waitTime);

        // A touched enemy keeps its current state, but the loop is still rescheduled below.
        if(!touched)
        {
            // enabled is set from the old visible value, so it ends up equal to the new one.
            enabled = !visible;
            enemy.renderer.enabled = !visible;
            shadow.renderer.enabled = !visible;
            visible = !visible;

            if(!visible) PlayEffect();

            Messenger.Broadcast<GameObject>(Events.REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW, gameObject);

            if(visible && tileGridModel.CanThrowProjectile(gameObject) && enemyProjectileType != EnemyProjectileType.None && canFire) Messenger.Broadcast<EnemyProjectileType, Vector3>(Events.ADD_ENEMY_PROJECTILE, enemyProjectileType, transform.position);

            if(visible) PlayEffect();
        }

        StartCoroutine(Disappear());
    }

    private void PlayEffect()
    {
        PlayEffect(EffectType.EnemyMageChangePosition, transform.position);
        Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.WitchDoctorDisappear);
    }

    public override void Touched(Vector3 hitPoint)
    {
        if(visible) base.Touched(hitPoint);
    }

    public override void ProjectileHit()
    {
        if (visible)
        {
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.MonkeyHit);
            base.ProjectileHit();
        }
    }
}
