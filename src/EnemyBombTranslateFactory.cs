/*
 * Spawns a "BombTranslate" pool bomb, gives it the injected power-up and difficulty models and a
 * start and end point from bombData, then initialises it.
 */
using IoC;
using UnityEngine;

public class EnemyBombTranslateFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	[Inject]
	public DifficultyModel difficultyModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject bombObject = ObjectPoolModel.instance.GetObjectForType("BombTranslate", false);
		bombObject.transform.parent = actorData.parent;
		bombObject.transform.localPosition = actorData.position;
		EnemyBombTranslate bomb = bombObject.GetComponent<EnemyBombTranslate>();
		bomb.actorType = actorData.actorType;
		bomb.powerUpModel = this.powerUpModel;
		// Both endpoints are copied as Vector3 values from the transforms' local positions at
		// spawn time.
		bomb.startPosition = actorData.bombData.startTransform.localPosition;
		bomb.endPosition = actorData.bombData.endTransform.localPosition;
		bomb.difficultyModel = this.difficultyModel;
		bomb.objectPoolName = "BombTranslate";
		bomb.Init();
		return bomb;
	}
}
