/*
 * Spawns a double-hit static enemy from the "EnemyStaticDouble" pool under the spawn parent at the
 * given local position. It gives the enemy the injected power-up and combo models, a zero coin
 * offset and its pool key before Init.
 */
using IoC;
using UnityEngine;

public class EnemyStaticDoubleHitFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	[Inject]
	public ComboModel comboModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject enemyObject = ObjectPoolModel.instance.GetObjectForType("EnemyStaticDouble", false);
		enemyObject.transform.parent = actorData.parent;
		enemyObject.transform.localPosition = actorData.position;
		EnemyStaticDoubleHit enemy = enemyObject.GetComponent<EnemyStaticDoubleHit>();
		enemy.actorType = actorData.actorType;
		enemy.powerUpModel = this.powerUpModel;
		enemy.comboModel = this.comboModel;
		enemy.coinOffset = Vector3.zero;
		enemy.objectPoolName = "EnemyStaticDouble";
		enemy.Init();
		return enemy;
	}
}
