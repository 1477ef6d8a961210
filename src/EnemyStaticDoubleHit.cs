/*
 * Enemy that takes two projectile hits unless the one-hit power-up is active. The first hit plays
 * an effect and a sound, removes the hat and sets canCombo; the second sets dropCoin and passes to
 * the base class. Touched runs the base touch when the power-up is active, when a combo is
 * impossible on an unhit enemy, or after the first hit.
 */
using UnityEngine;

public class EnemyStaticDoubleHit : EnemyBase
{
    private bool firstHit = false;
    private bool canCombo = false;

    public GameObject hat;
    
    public PowerUpModel powerUpModel { private get; set; }
    public ComboModel comboModel { private get; set; }

    public override void Init()
    {
        SetHatActive(true);
        firstHit = false;
        canCombo = false;
        dropCoin = false;
        base.Init();
    }

    public override void Touched(Vector3 hitPoint)
    {
        if (powerUpModel.enemiesDieOnOneHit == PowerUpInUse.InUse) base.Touched(hitPoint);
        else if (!touched && !firstHit && !canCombo && comboModel.GetComboAmount() < 1) //Could not get combo, destroy this object
        {
            comboModel.canCombo = false;
            base.Touched(hitPoint);
            // Cleared after the base call so the branches above are tested again on the next
            // touch.
            touched = false;
        }
        else if (!touched && canCombo) base.Touched(hitPoint);
    }

    public override void ProjectileHit()
    {
        if (!firstHit && powerUpModel.enemiesDieOnOneHit == PowerUpInUse.NotInUse)
        {
            FirstHit();
        }
        else
        {
            dropCoin = true;
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.MonkeyHit);
            base.ProjectileHit();
        }
    }

    private void FirstHit()
    {
        // The effect is placed at the enemy's X and Z at a fixed height of 1.
        Vector3 effectPosition = new Vector3(transform.position.x, 1.0f, transform.position.z);
        PlayEffect(EffectType.StaticDoubleHitEffect, effectPosition);
        Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.StaticDouble);
        touched = false;
        firstHit = true;
        canCombo = true;
        SetHatActive(false);
    }

    private void SetHatActive(bool active)
    {
        if (hat != null) hat.SetActive(active);
    }
}
