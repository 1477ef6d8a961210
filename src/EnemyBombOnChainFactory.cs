/*
 * Spawns a chained bomb as two pooled objects under the same parent: the "BombChained" bomb at the
 * spawn position and a "BombBlock" block. The bomb keeps a reference to the block, both pool keys,
 * and the orbit point and radius.
 */
using IoC;
using UnityEngine;

public class EnemyBombOnChainFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject bombObject = ObjectPoolModel.instance.GetObjectForType("BombChained", false);
		bombObject.transform.parent = actorData.parent;
		bombObject.transform.localPosition = actorData.position;
		GameObject blockObject = ObjectPoolModel.instance.GetObjectForType("BombBlock", false);
		blockObject.transform.parent = actorData.parent;
		// The block sits at the orbit transform's local position, the pivot the bomb gets below.
		blockObject.transform.localPosition = actorData.bombData.orbitTransform.localPosition;
		EnemyBombOnChain bomb = bombObject.GetComponent<EnemyBombOnChain>();
		bomb.actorType = actorData.actorType;
		bomb.powerUpModel = this.powerUpModel;
		// The orbit point is copied by value, so later moves of orbitTransform do not reach the
		// bomb through this field.
		bomb.orbitPosition = actorData.bombData.orbitTransform.localPosition;
		bomb.radius = actorData.bombData.radius;
		bomb.block = blockObject;
		bomb.objectPoolName = "BombChained";
		bomb.blockObjectPoolName = "BombBlock";
		bomb.Init();
		return bomb;
	}
}
