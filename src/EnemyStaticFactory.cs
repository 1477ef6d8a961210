/*
 * Spawns a static enemy from the "EnemyStatic" pool under the spawn parent, turning on coin drop
 * with a zero offset before Init.
 */
using UnityEngine;

public class EnemyStaticFactory : IActorFactory
{
	/// <summary>
	/// Keeps the last spawned object; every Create call overwrites it.
	/// </summary>
	private GameObject actorInstance;

	public IActor Create(ActorData actorData)
	{
		this.actorInstance = ObjectPoolModel.instance.GetObjectForType("EnemyStatic", false);
		this.actorInstance.transform.parent = actorData.parent;
		this.actorInstance.transform.localPosition = actorData.position;
		EnemyStatic enemy = this.actorInstance.GetComponent<EnemyStatic>();
		enemy.actorType = actorData.actorType;
		enemy.dropCoin = true;
		enemy.coinOffset = Vector3.zero;
		enemy.objectPoolName = "EnemyStatic";
		enemy.Init();
		return enemy;
	}
}
