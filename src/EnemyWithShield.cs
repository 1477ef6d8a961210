/*
 * Enemy that alternates between a shielded and an exposed state. Init shows only the shield. After
 * END_AREA_MOVEMENT, DisappearAnimation waits between changeStateSpeed and one second more,
 * parents a pooled effect to the enemy and plays a sound, and Disappear swaps the renderers two
 * seconds later and restarts the loop. The enemy takes touches and projectile hits only while
 * exposed; while shielded, a touch still goes to the base projectile handling if the
 * shield-and-bomb power-up is in use.
 */
using UnityEngine;
using System.Collections;

public class EnemyWithShield : EnemyBase
{
    private const string effectName = "TikiChangeStateEffect";

    bool visible = false;

    public GameObject enemy;
    public GameObject shield;
    
    public PowerUpModel powerUpModel { private get; set; }
    
    public float changeStateSpeed { private get; set; }

    private GameObject effect;

    public override void Init()
    {
        Messenger.AddListener(Events.END_AREA_MOVEMENT, Enable);
        visible = false;
        dropCoin = false;
        shield.renderer.enabled = true;
        enemy.renderer.enabled = false;
        base.Init();
    }

    public override void Enable()
    {
        RemoveEndAreaListener();
        StartCoroutine(DisappearAnimation());
    }

    private IEnumerator DisappearAnimation()
    {
        float waitTime = Random.Range(changeStateSpeed, (changeStateSpeed + 1.0F));
        yield return new WaitForSeconds(waitTime);

        Vector3 position = new Vector3(0.6F, 0.0F, 0.0F);
        // The effect comes from ObjectPoolModel and goes back to it in DestroyActor if it is still
        // active.
        effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);

        effect.transform.parent = transform;
        effect.transform.localPosition = position;
        effect.transform.localEulerAngles = Vector3.zero;

        Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.TikiTransformation);
        StartCoroutine(Disappear());
    }

    IEnumerator Disappear()
    {
        yield return new WaitForSeconds(2.0F);
        // Sent two seconds after the transformation sound, just as the state swaps.
        Messenger.Broadcast<GameObject>(Events.STOP_AUDIO, gameObject);

        shield.renderer.enabled = visible;
        enemy.renderer.enabled = !visible;
        visible = !visible;
        // dropCoin follows visible, so it is true only in the exposed state.
        dropCoin = visible;

        StartCoroutine(DisappearAnimation());
    }

    public override void Touched(Vector3 hitPoint)
    {
        if(visible) base.Touched(hitPoint);
        else if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        {
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.RockHammerHit);
            Messenger.Broadcast<PlayerAnimation>(Events.PLAYER_ANIMATION, PlayerAnimation.GameSlash);
            base.ProjectileHit();
        }
    }

    public override void ProjectileHit()
    {
        if (visible)
        {
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.MonkeyHit);
            base.ProjectileHit();
        }
        else
        {
            touched = false;
        }
    }

    private void RemoveEndAreaListener()
    {
        if (Messenger.eventTable.ContainsKey(Events.END_AREA_MOVEMENT)) Messenger.RemoveListener(Events.END_AREA_MOVEMENT, Enable);
    }

    public override void DestroyActor()
    {
        Messenger.Broadcast<GameObject>(Events.STOP_AUDIO, gameObject);
        RemoveEndAreaListener();

        if (effect != null && effect.activeSelf) ObjectPoolModel.instance.PoolObject(effect, effectName);

        base.DestroyActor();
    }
}
