/*
 * Spawns a bomb from the "Bomb" pool under the spawn parent at the given local position, gives its
 * EnemyBomb the injected PowerUpModel, stores the pool key and calls Init.
 */
using IoC;
using UnityEngine;

public class EnemyBombFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject bombObject = ObjectPoolModel.instance.GetObjectForType("Bomb", false);
		bombObject.transform.parent = actorData.parent;
		bombObject.transform.localPosition = actorData.position;
		EnemyBomb bomb = bombObject.GetComponent<EnemyBomb>();
		bomb.actorType = actorData.actorType;
		bomb.powerUpModel = this.powerUpModel;
		bomb.objectPoolName = "Bomb";
		bomb.Init();
		return bomb;
	}
}
