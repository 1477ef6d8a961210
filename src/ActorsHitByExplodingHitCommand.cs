/*
 * Applies an explosion to nearby actors. Execute starts a coroutine that waits until the end of
 * the frame, then takes a copy of the current area's actors. It hits each live actor that lies
 * within DISTANCE of the blast point.
 */
using IoC;
using UnityEngine;
using System.Collections;
using Command;

public class ActorsHitByExplodingHitCommand : ICommand{

	/// <summary>
	/// Radius in world units, compared in squared form, so 2 gives a sqrMagnitude threshold of 4.
	/// </summary>
	const int DISTANCE = 2;

	[Inject]
	public ActorModel actorModel{
		private get;
		set;
	}

	[Inject]
	public PowerUpModel powerUpModel{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}

	public Vector3 position{
		private get;
		set;
	}
	
	public void Execute ()
	{
		Coroutiner.StartCoroutine(HitNearByActors());
	}

	IEnumerator HitNearByActors()
	{
		// position is read after this wait, so the coroutine uses whatever value was set last
		// before the frame ended.
		yield return new WaitForEndOfFrame();
		GameObject area = generateAreaModel.currentArea.gameObject;
		Vector3 actorPosition = Vector3.zero; 
		if(actorModel.GetAllActors(area) != null)
		{
			// ToArray iterates over a copy, so a ProjectileHit that changes the model's list does
			// not disturb this loop.
			foreach (IActor actor in actorModel.GetAllActors(area).ToArray()) 
			{
				if(actor != null && actor.GameObject != null && !actor.destroy)
				{
					actorPosition = actor.GameObject.transform.position;
					bool withinDistance = WithinDistance(position, actorPosition);
					// An actor at exactly the blast position is left out.
					if(withinDistance && actorPosition != position)
					{
						// These two types are hit without adding score.
						if(actor.actorType == ActorType.ShakingCactus || actor.actorType == ActorType.Splat) 
						{
							actor.addScore = false;
						}
						actor.ProjectileHit();
					}
				}
			}
		}
	}

	bool WithinDistance(Vector3 position, Vector3 actorPosition)
	{
		Vector3 distance = position - actorPosition;
		float sqrMagnitude = distance.sqrMagnitude;
		// The test is strict: an actor 2 units away (4) is missed, while one 1.9 units away (3.61)
		// is hit.
		if(sqrMagnitude < DISTANCE * DISTANCE)
		{
			return true;
		}
		return false;
	}
}
