/*
 * Places a pooled venus fly trap under the given parent at the given local position, sets its
 * actor type, turns on coin dropping with zero offset, and initialises it.
 */
using UnityEngine;

public class EnemyVenusFlyTrapFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject venusFlyTrapObject = ObjectPoolModel.instance.GetObjectForType("EnemyVenusFlyTrap", false);
		venusFlyTrapObject.transform.parent = actorData.parent;
		venusFlyTrapObject.transform.localPosition = actorData.position;
		EnemyVenusFlyTrap venusFlyTrap = venusFlyTrapObject.GetComponent<EnemyVenusFlyTrap>();
		venusFlyTrap.actorType = actorData.actorType;
		venusFlyTrap.dropCoin = true;
		venusFlyTrap.coinOffset = Vector3.zero;
		venusFlyTrap.objectPoolName = "EnemyVenusFlyTrap";
		venusFlyTrap.Init();
		return venusFlyTrap;
	}

}
