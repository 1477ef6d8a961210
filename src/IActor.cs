/*
 * Contract for a game actor: it exposes settable flags such as touched, destroy, dropCoin and
 * addScore, and entry points for being touched at a hit point, hit by a projectile, destroyed and
 * scored.
 */
using UnityEngine;

public interface IActor
{
    ActorType actorType
    {
        get;
        set;
    }
    GameObject GameObject
    {
        get;
    }

    bool dropCoin
    {
        get;
        set;
    }

    bool touched
    {
        get;
        set;
    }

	bool canFire
	{
		get;
		set;
	}
	
	bool trapdoor
	{
		get;
		set;
	}

	bool destroy
	{
		get;
		set;
	}

	bool addScore
	{
		get;
		set;
	}

	bool playDestroyEffect
	{
		get;
		set;
	}

    void Enable();
    void Touched(Vector3 hitPoint);
    void ProjectileHit();
    void DestroyActor();
    void PlayerDestroyedActor();
    void HitAndScore();
}
