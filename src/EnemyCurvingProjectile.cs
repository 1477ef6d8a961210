/*
 * Flies an enemy projectile from its start position to the main camera with a linear tween. The
 * tween's duration comes from a per-difficulty speed list. Init, after the base Init, picks the
 * speed, arms the projectile and starts or reuses a TweenPosition. Update spins it on the chosen
 * axes and checks each frame whether it has reached the target. Outside the tutorial this
 * broadcasts a player hit; inside the tutorial the projectile destroys itself and fires a tutorial
 * event. DestroyObject plays effects and audio by projectile type and resets the tween so a reused
 * instance does not keep moving.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyCurvingProjectile : EnemyProjectileBase
{
    public bool rotateX;
    public bool rotateY;
    public bool rotateZ;

    public bool destroyed;
	private float rotationSpeed = 300f;

    // speed
    private float speed;
	private bool start;
	/// <summary>
	/// Entries are indexed by difficulty minus one; the tween lasts half the chosen value.
	/// </summary>
	public List<int> speedList;
    private TweenPosition tween;

	public DifficultyModel difficultyModel
	{
		private get;
		set;
	}
	
	public TutorialModel tutorialModel
	{
		private get;
		set;
	}

	public EnemyProjectileType enemyProjectileType
	{
		get;
		set;
	}

	public override void Init()
	{	
		base.Init();
		WorkOutSpeed();
		start = true;
		// The target is captured once, so the projectile flies to where the camera was at Init
		// even if the camera moves later.
		endPosition = Camera.main.transform.localPosition;
		_transform.localPosition = startPosition;
		// Example: a speed entry of 4 gives a 2 second flight.
		tween = MoveProjectile(endPosition, (speed / 2.0f));
	}

	private void WorkOutSpeed()
	{
		// With an empty list, speed keeps its previous value, which is 0 on a fresh instance.
		if (speedList.Count > 0)
		{
			int lastIndex = speedList.Count - 1;
			int difficultyIndex = difficultyModel.difficulty - 1;
			// Difficulties past the list clamp to its last entry. With three entries and
			// difficulty 5, index 4 is not below 2, so speedList[2] is used; difficulty 1 reads
			// index 0.
			if (difficultyIndex < lastIndex)
			{
		        speed = speedList[difficultyIndex];
			}
			else
			{
				speed = speedList[lastIndex];
			}
		}
	}

	public void Update()
    {
		if (start)
		{
		    if(rotateX || rotateY || rotateZ)
		    {
		        Rotate();
		    }
		
		    ProjectileHitPlayerWhenClose();
		}
    }

    protected override void ProjectileHitPlayerWhenClose()
	{
		var hit = Distance(_transform.localPosition, endPosition);

		// Clearing start after the hit makes the broadcast fire once. The tutorial branch ends the
		// projectile through DestroyObject, which clears start as well.
		if (hit && !tutorialModel.playTutorial)
		{
            Messenger.Broadcast<GameObject>(EventType.ENEMY_PROJECTILE_HIT_PLAYER, gameObject);
			start = false;
		}
		else if (hit && tutorialModel.playTutorial)
		{
			DestroyObject();
			Messenger.Broadcast(EventType.TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER);
		}
	}

	private void Rotate()
    {
		// Each enabled axis gets the same step of 300 degrees per second, for example 5 degrees in
		// a 1/60 s frame.
		var deltaRotation = rotationSpeed * Time.deltaTime;
		var rotateXValue = rotateX ? deltaRotation : 0;
		var rotateYValue = rotateY ? deltaRotation : 0;
		var rotateZValue = rotateZ ? deltaRotation : 0;
		
		var rotate = new Vector3(rotateXValue, rotateYValue, rotateZValue);
		_transform.Rotate(rotate);
	}

    public override void DestroyObject()
    {
        destroyed = true;

		PlayEffect(EffectType.EnemyProjectileHit, transform.position);

		if (enemyProjectileType == EnemyProjectileType.Banana)
		{
		    PlayEffect(EffectType.BananaExplodingLeft, transform.position, transform.eulerAngles);
		    PlayEffect(EffectType.BananaExplodingRight, transform.position, transform.eulerAngles);

			// The tutorial step fires only when a tutorial model is set and the tutorial is
			// playing.
			if (tutorialModel != null && tutorialModel.playTutorial)
			{
		        Messenger.Broadcast(EventType.TUTORIAL_STEP_NINE_BANANA);
			}

		    Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.BananaSlice);
		}
		else if (enemyProjectileType == EnemyProjectileType.Coconut)
		{
		    PlayEffect(EffectType.CoconutExplodeLeft, transform.position);
		    PlayEffect(EffectType.CoconutExplodeRight, transform.position);

			Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.CoconutSlice);
		}

        if (tween != null)
        {
            // Reset and stopped, so the reused object does not keep moving along the old tween.
            tween.Reset();
            tween.enabled = false;
        }

        start = false;
        base.DestroyObject();
    }
    
	/// <summary>
	/// The rotation defaults to zero for effects that need no orientation.
	/// </summary>
	private void PlayEffect(EffectType effectType, Vector3 position, Vector3 rotation = new Vector3())
	{
		EffectDetails details = new EffectDetails() { effectType = effectType, position = position, rotation = rotation };
		Messenger.Broadcast<EffectDetails>(EventType.PLAY_EFFECT, details);
	}

    private TweenPosition MoveProjectile(Vector3 position, float duration)
	{
		// An existing tween is reused, so repeated Init calls on a pooled object do not stack
		// extra TweenPosition components.
		var tween = this.tween != null ? this.tween : gameObject.AddComponent<TweenPosition>();
		tween.ignoreTimeScale = false;
		tween.from = _transform.localPosition;
		tween.to = position;
		tween.method = UITweener.Method.Linear;
		tween.duration = duration;
		tween.enabled = true;
		tween.style = UITweener.Style.Once;
		tween.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
		// Reset is called before Play so a reused tween starts over from the new from position.
		tween.Reset();
		tween.Play(true);		

		return tween;
	}
}
