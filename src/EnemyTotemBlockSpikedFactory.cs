/*
 * Spawns a spiked totem block from the "EnemyTotemBlockSpiked" pool. It gets the injected
 * difficulty and power-up models plus the orbit transform, radius and direction from bombData
 * before Init.
 */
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

	public IActor Create(ActorData actorData)
	{
		GameObject blockObject = ObjectPoolModel.instance.GetObjectForType("EnemyTotemBlockSpiked", false);
		blockObject.transform.parent = actorData.parent;
		blockObject.transform.localPosition = actorData.position;
		EnemyTotemBlockSpiked block = blockObject.GetComponent<EnemyTotemBlockSpiked>();
		block.difficultyModel = this.difficultyModel;
		block.actorType = actorData.actorType;
		block.powerUpModel = this.powerUpModel;
		// The Transform is shared by reference, so the block sees later changes to the orbit
		// transform.
		block.orbitTransform = actorData.bombData.orbitTransform;
		block.radius = actorData.bombData.radius;
		block.clockwise = actorData.bombData.clockwise;
		block.objectPoolName = "EnemyTotemBlockSpiked";
		block.Init();
		return block;
	}
}
