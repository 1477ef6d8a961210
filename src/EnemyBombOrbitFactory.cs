using IoC;
using UnityEngine;

public class EnemyBombOrbitFactory : IActorFactory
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

	[Inject]
	public TutorialModel tutorialModel
	{
		private get;
		set;
	}

	/// <summary>
	/// Copies orbit transform, radius, direction and rotation from actorData.bombData, which must
	/// be non-null for this type.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("BombOrbit", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyBombOrbit component = objectForType.GetComponent<EnemyBombOrbit>();
		component.tutorialModel = this.tutorialModel;
		component.difficultyModel = this.difficultyModel;
		component.actorType = actorData.actorType;
		component.powerUpModel = this.powerUpModel;
		// The transform reference itself is stored, not a position, so the bomb follows it if it
		// moves.
		component.orbitTransform = actorData.bombData.orbitTransform;
		component.radius = actorData.bombData.radius;
		component.clockwise = actorData.bombData.clockwise;
		component.bombRotation = actorData.bombData.rotation;
		component.objectPoolName = "BombOrbit";
		component.Init();
		return component;
	}
}
