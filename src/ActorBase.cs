using UnityEngine;

/// <summary>
/// Base of every actor the factories take from the pool. The factories set the public flags, then
/// call Init; a touch targets the actor (ACTOR_TARGETED), a projectile hit scores it and the player
/// destroys it (PlayerDestroyedActor), and DestroyActor puts it back into its pool.
/// </summary>
public abstract class ActorBase : MonoBehaviour, IActor
{
	/// <summary>
	/// Actors on a whole-number tile are kept on the tile grid; movers clear this before base.Init.
	/// </summary>
	protected bool addToTileGrid = true;

	private ActorType _actorType = ActorType.None;

	public virtual void Init()
	{
		touched = false;
		destroy = false;
		canFire = true;
		trapdoor = false;
		addScore = true;
		playDestroyEffect = true;

		if (addToTileGrid)
		{
			Messenger.Broadcast<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID", gameObject);
		}
	}

	public virtual void Enable()
	{
	}

	public virtual void Touched(Vector3 hitPoint)
	{
		if (!touched)
		{
			touched = true;

			ActorTargeted actorTargeted = new ActorTargeted();
			actorTargeted.actor = gameObject;
			actorTargeted.position = hitPoint;
			actorTargeted.dropCoin = dropCoin;
			Messenger.Broadcast<ActorTargeted>("ACTOR_TARGETED", actorTargeted);
		}
	}

	public virtual void ProjectileHit()
	{
		HitAndScore();
	}

	/// <summary>
	/// Scores and destroys the actor whatever state it is in (the area skip).
	/// </summary>
	public virtual void HitAndScore()
	{
		if (!destroy)
		{
			AddScore();
			PlayerDestroyedActor();
		}
	}

	public virtual void PlayerDestroyedActor()
	{
		if (dropCoin)
		{
			Messenger.Broadcast<Vector3>("COIN_TO_CREATE", transform.localPosition + coinOffset);
		}

		Messenger.Broadcast<ActorType>("ACTOR_TYPE_DESTROYED", actorType);
		DestroyActor();
	}

	public virtual void DestroyActor()
	{
		if (destroy)
		{
			return;
		}
		destroy = true;

		// Removed while still at its tile position; pooling re-parents the object.
		if (addToTileGrid)
		{
			Messenger.Broadcast<GameObject>("REMOVE_GAME_OBJECT_FROM_TILE_GRID", gameObject);
		}
		// Back to the default for the pooled object's next Init.
		addToTileGrid = true;

		Messenger.Broadcast<GameObject>("ACTOR_OBJECT_DESTROYED", gameObject);
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}

	protected void PlayEffect(EffectType effectType, Vector3 position)
	{
		EffectDetails effectDetails = new EffectDetails();
		effectDetails.effectType = effectType;
		effectDetails.position = position;
		Messenger.Broadcast<EffectDetails>("PLAY_EFFECT", effectDetails);
	}

	protected void AddScore()
	{
		// The amount comes from CalculateScoreCommand's table for actorType; addScore false (set by
		// an explosion) keeps it from being added.
		AddScore score = new AddScore();
		score.position = transform.position;
		score.actorType = actorType;
		score.enemyProjectile = false;
		score.addScore = addScore;
		score.multiplier = true;
		Messenger.Broadcast<AddScore>("CALCULATE_SCORE", score);
	}

	/// <summary>
	/// None until a factory sets it; the power-ups never get a type.
	/// </summary>
	public ActorType actorType
	{
		get { return _actorType; }
		set { _actorType = value; }
	}

	public GameObject GameObject
	{
		get { return gameObject; }
	}

	public bool dropCoin { get; set; }
	public bool touched { get; set; }
	public bool canFire { get; set; }
	public bool trapdoor { get; set; }
	public bool destroy { get; set; }
	public bool addScore { get; set; }
	public bool playDestroyEffect { get; set; }

	public Vector3 coinOffset { private get; set; }
	public string objectPoolName { private get; set; }
}
