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

	/// <summary>
	/// The bomb moves between the local positions of bombData's start and end transforms; both must
	/// be set.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("BombTranslate", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyBombTranslate component = objectForType.GetComponent<EnemyBombTranslate>();
		component.actorType = actorData.actorType;
		component.powerUpModel = this.powerUpModel;
		component.startPosition = actorData.bombData.startTransform.localPosition;
		component.endPosition = actorData.bombData.endTransform.localPosition;
		// The difficulty model is handed over so the bomb can scale its movement by difficulty.
		component.difficultyModel = this.difficultyModel;
		component.objectPoolName = "BombTranslate";
		component.Init();
		return component;
	}
}
