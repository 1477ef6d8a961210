/*
 * An enemy that switches on a timer between a shielded lava bomb and an exposed enemy form. The
 * shield shows a fire or an ice look depending on whether the bomb-and-shield power-up is in use.
 * Init shows the shield and subscribes to events; END_AREA_MOVEMENT then calls Enable, which
 * starts the DisappearAnimation and Disappear loop. Hits score when the enemy is exposed or the
 * power-up is in use. Otherwise touching the shield ends the game, except in the tutorial.
 * DestroyActor unsubscribes, stops audio and pools the change effect.
 */
using UnityEngine;
using System.Collections;

public class EnemyWithShieldBomb : EnemyBase
{
	private const string effectName = "TikiChangeStateEffect";

	private bool visible;
    private GameObject effect;
	
	//public
    public GameObject enemy;
    public GameObject shield;
    public GameObject flameEffect;
    public GameObject iceEffect;
    public Texture hammerTexture;
    public Texture fireTexture;
	/// <summary>
	/// fireEffect picks which look SetFlameEffect drives: flame with the fire texture, or ice with
	/// the hammer texture.
	/// </summary>
	private bool fireEffect = true;

	public TutorialModel tutorialModel
	{
		private get;
		set;
	}

	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	public AreaModel areaModel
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
        // The switching cycle does not start until END_AREA_MOVEMENT arrives and calls Enable.
        Messenger.AddListener(EventType.END_AREA_MOVEMENT, Enable);

		visible = false;
		dropCoin = false;
		shield.renderer.enabled = true;
		enemy.renderer.enabled = false;
		base.Init();

        Messenger.AddListener(EventType.POWER_UP_DESTROY_BOMB_AND_SHIELD_START, DisplayIceEffect);
        Messenger.AddListener(EventType.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH, DisplayFireEffect);
        // The look is chosen after the end of the frame, so powerUpModel is read only after Init
        // has returned.
        Coroutiner.StartCoroutine(InitEndOfFrame());
	}

    private IEnumerator InitEndOfFrame()
    {
        yield return new WaitForEndOfFrame();

        // SetFlameEffect only touches the effect that matches fireEffect, so the current look is
        // turned off before the flag changes.
        SetFlameEffect(false);
        if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        {
            fireEffect = false;
        }
        else
        {
            fireEffect = true;
        }
        SetFlameEffect(true);
    }

	public override void Enable()
	{
        RemoveEndAreaListener();
		StartCoroutine(DisappearAnimation());
	}

	private IEnumerator DisappearAnimation()
	{
        // The wait is random between changeStateSpeed and one second more, for example 3 to 4 s
        // for a value of 3.
        float waitTime = Random.Range(changeStateSpeed, changeStateSpeed + 1.0f);
        yield return new WaitForSeconds(waitTime);

		Vector3 position = new Vector3(0.6f, 0.0f, 0.0f);
		effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);
		effect.transform.parent = transform;
		effect.transform.localPosition = position;
		effect.transform.localEulerAngles = Vector3.zero;

        Messenger.Broadcast<AudioType, GameObject>(EventType.PLAY_STOPPABLE_AUDIO, AudioType.TikiTransformationLava, gameObject);

		dropCoin = visible;
		StartCoroutine(Disappear());
	}

	private IEnumerator Disappear()
	{
        yield return new WaitForSeconds(2);

        PlayEffect(EffectType.TikiChangePoofEffect, transform.position);
		Messenger.Broadcast<GameObject>(EventType.STOP_AUDIO, gameObject);
        // visible still holds the state before the swap. While it is false, the shield and its
        // look turn off and the enemy appears, then visible becomes true; the next pass reverses
        // this.
        shield.renderer.enabled = visible;
        enemy.renderer.enabled = !visible;
		SetFlameEffect(visible);

		visible = !visible;
		// Coins drop only while the enemy form is showing.
		dropCoin = visible;

		// The two coroutines start each other, so the switching repeats for as long as the
		// coroutine keeps running.
		StartCoroutine(DisappearAnimation());
	}

    public override void Touched(Vector3 hitPoint)
    {
		// Order of checks: the exposed enemy takes a normal touch, the power-up smashes the
		// shield, the tutorial only plays feedback, and anything else ends the game.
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
        else if(tutorialModel.playTutorial)
		{
			Messenger.Broadcast(EventType.TUTORIAL_STEP_TEN_LAVA_BOMB);
            Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.LavaTouch);
            PlayEffect(EffectType.EnemyHit, transform.position);
		}
		else
		{
			GameOver();
		}
	}

	public override void ProjectileHit()
	{
		// An untouched actor scores if the enemy is showing or the power-up is in use. Once
		// touched, it scores only while visible and otherwise ends the game.
		if (!touched && (enemy.renderer.enabled || powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse))
		{
			Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.MonkeyHit);
			base.ProjectileHit();
		}
		else if (touched)
		{
			if (visible)
			{
				Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.MonkeyHit);
				base.ProjectileHit();
			}
			else
			{
				GameOver();
			}
		}
	}

	private void GameOver()
	{
		// Lowers the score needed to end the area, reports a shield-bomb game over and removes
		// this actor; nothing happens when shield is null.
		if (shield != null)
		{
			Messenger.Broadcast(EventType.REDUCE_SCORE_NEEDED_TO_END_AREA);
			Messenger.Broadcast<GameOverReason>(EventType.GAME_OVER_HIT, GameOverReason.ShieldBomb);
			DestroyActor();
		}
	}

    private void RemoveEndAreaListener()
    {
        // Called from both Enable and DestroyActor, so it must cope with the listener already
        // being removed.
        if (Messenger.eventTable.ContainsKey(EventType.END_AREA_MOVEMENT))
        {
            Messenger.RemoveListener(EventType.END_AREA_MOVEMENT, Enable);
        }
    }

	private void DisplayIceEffect()
	{
		SetFlameEffect(false);
        fireEffect = false;
		SetFlameEffect(true);
	}

	private void DisplayFireEffect()
	{
		SetFlameEffect(false);
        fireEffect = true;
		SetFlameEffect(true);
	}

    private void SetFlameEffect(bool value)
    {
        // Both checks read fireEffect, so at most one branch runs. A missing effect object skips
        // its branch, texture change included.
        if (fireEffect && flameEffect != null)
        {
            flameEffect.SetActive(value);
            shield.renderer.material.mainTexture = fireTexture;
        }
        if (!fireEffect && iceEffect != null)
        {
            iceEffect.SetActive(value);
            shield.renderer.material.mainTexture = hammerTexture;
        }
    }

	public override void DestroyActor()
	{
		// Cleanup runs only while the base destroy flag is unset.
		if (!destroy)
		{
			// The rock-hit effect plays only when the shield form is destroyed during the
			// power-up.
			if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse && !visible)
			{
				PlayEffect(EffectType.RockHitEffect, transform.position);
			}

			if (Messenger.eventTable.ContainsKey(EventType.POWER_UP_DESTROY_BOMB_AND_SHIELD_START))
			{
				Messenger.RemoveListener(EventType.POWER_UP_DESTROY_BOMB_AND_SHIELD_START, DisplayIceEffect);

			}
			if (Messenger.eventTable.ContainsKey(EventType.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH))
			{
				Messenger.RemoveListener(EventType.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH, DisplayFireEffect);
			}

			Messenger.Broadcast<GameObject>(EventType.STOP_AUDIO, gameObject);
            RemoveEndAreaListener();
			SetFlameEffect(false);
            
			// The change effect is pooled only if one was fetched and is still active.
			if (effect != null && effect.activeSelf)
			{
				ObjectPoolModel.instance.PoolObject(effect, effectName);
			}

			base.DestroyActor();
		}
	}

}
