using IoC;
using UnityEngine;

public class EnemyTotemBlockSpikedFactory : IActorFactory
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
	/// Spiked totem blocks orbit using bombData's transform, radius and direction, which must be
	/// set for this type.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("EnemyTotemBlockSpiked", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyTotemBlockSpiked component = objectForType.GetComponent<EnemyTotemBlockSpiked>();
		// The difficulty model is assigned before Init so setup can read the current difficulty.
		component.difficultyModel = this.difficultyModel;
		component.actorType = actorData.actorType;
		component.powerUpModel = this.powerUpModel;
		component.orbitTransform = actorData.bombData.orbitTransform;
		component.radius = actorData.bombData.radius;
		component.clockwise = actorData.bombData.clockwise;
		component.objectPoolName = "EnemyTotemBlockSpiked";
		component.Init();
		return component;
	}
}
