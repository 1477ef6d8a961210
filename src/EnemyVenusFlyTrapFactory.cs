using UnityEngine;

public class EnemyVenusFlyTrapFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		// Plain pooled enemy: placed, given its pool name so it can return to the pool, and
		// initialised with no extra models.
		GameObject EnemyVenusFlyTrap = ObjectPoolModel.instance.GetObjectForType("EnemyVenusFlyTrap", false);
		EnemyVenusFlyTrap.transform.parent = actorData.parent;
		EnemyVenusFlyTrap.transform.localPosition = actorData.position;
		// global:: is needed because the local variable has the same name as the component type.
		global::EnemyVenusFlyTrap EnemyVenusFlyTrapClass = EnemyVenusFlyTrap.GetComponent<global::EnemyVenusFlyTrap>();
		EnemyVenusFlyTrapClass.actorType = actorData.actorType;
		EnemyVenusFlyTrapClass.dropCoin = true;
		EnemyVenusFlyTrapClass.coinOffset = Vector3.zero;
		EnemyVenusFlyTrapClass.objectPoolName = "EnemyVenusFlyTrap";
		EnemyVenusFlyTrapClass.Init();
		return EnemyVenusFlyTrapClass;
	}

}
