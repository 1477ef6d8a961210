/*
 * Two-hit enemy that also pulls coins toward itself. Init registers Enable for END_AREA_MOVEMENT,
 * and Enable swaps that listener for one on COIN_ADDED. From then on, each added coin is sent to
 * this enemy's spot while the enemy is unhit and allowed to fire. The first projectile hit, with
 * no one-hit power-up active, plays an effect, hides the mask and effect objects and opens the
 * combo state; the next hit sets dropCoin and passes to the base class. Touched decides on each
 * call whether the base touch runs, from the power-up, the hit flags and the combo count.
 */
using UnityEngine;

public class EnemyCoinCollector : EnemyBase
{
    private const float COIN_Y_POS = 0.5F;

    private bool firstHit = false;
    private bool canCombo = false;

    private Vector3 enemyCoinTranslatePosition;

    public GameObject mask;
    public GameObject effect;

    public PowerUpModel powerUpModel { private get; set; }
    public ComboModel comboModel { private get; set; }
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public override void Init()
    {
        Messenger.AddListener(Events.END_AREA_MOVEMENT, Enable);
        // Coins are sent to the enemy's own local X and Z, lifted to COIN_Y_POS, and this target
        // is captured once at Init.
        enemyCoinTranslatePosition = new Vector3(transform.localPosition.x, COIN_Y_POS, transform.localPosition.z);

        firstHit = false;
        canCombo = false;
        dropCoin = false;
        SetMaskActive(true);
        base.Init();
    }

    public override void Enable()
    {
        RemoveEndAreaListener();
        Messenger.AddListener<GameObject>(Events.COIN_ADDED, CoinAdded);
    }

    private void CoinAdded(GameObject coin)
    {
        // Once FirstHit has set canCombo, coins are no longer redirected.
        if (!touched && !canCombo && canFire)
        {
            CoinTouchObject collectedCoin = coin.GetComponent<CoinTouchObject>();
            collectedCoin.EnemyCollectCoin(enemyCoinTranslatePosition);
        }
    }

    private void RemoveEndAreaListener()
    {
        // The table is checked first so removal only runs when the event has an entry.
        if (Messenger.eventTable.ContainsKey(Events.END_AREA_MOVEMENT)) Messenger.RemoveListener(Events.END_AREA_MOVEMENT, Enable);     
    }

    public override void Touched(Vector3 hitPoint)
    {
        if (powerUpModel.enemiesDieOnOneHit == PowerUpInUse.InUse) base.Touched(hitPoint);
        else if (!touched && !firstHit && !canCombo && comboModel.GetComboAmount() < 1) //Could not get combo, destroy this object
        {
            comboModel.canCombo = false;
            base.Touched(hitPoint);
            // touched is cleared after the base call, so the next touch is tested against these
            // branches again.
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
        if (powerUpModel.enemiesDieOnOneHit == PowerUpInUse.NotInUse)
        {
            Vector3 effectPosition = new Vector3(transform.position.x, 1.0f, transform.position.z);
            PlayEffect(EffectType.StaticDoubleHitEffect, effectPosition);
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.CoinCollectorHit);
            touched = false;
            firstHit = true;
            canCombo = true;
            SetMaskActive(false);
        }
        else
        {
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.MonkeyHit);
            base.ProjectileHit();
        }
    }

    private void SetMaskActive(bool active)
    {
        if (mask != null) mask.SetActive(active);
        if (effect != null) effect.SetActive(active);
    }

    public override void DestroyActor()
    {
        // A second call made while destroy is already set does nothing, so listener cleanup runs
        // once.
        if (!destroy)
        {
            if (Messenger.eventTable.ContainsKey(Events.COIN_ADDED)) Messenger.RemoveListener<GameObject>(Events.COIN_ADDED, CoinAdded);
            RemoveEndAreaListener();
            base.DestroyActor();
        }
    }
}
