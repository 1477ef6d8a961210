/*
 * Spawns a baboon from the "EnemyBaboon" pool but configures it through an EnemyStatic component,
 * with coin drop on and a zero coin offset, then initialises it.
 */
using UnityEngine;

public class EnemyBaboonFactory : IActorFactory
{
	/// <summary>
	/// Holds the most recently spawned object; each Create call overwrites it.
	/// </summary>
	private GameObject actorInstance;

	public IActor Create(ActorData actorData)
	{
		this.actorInstance = ObjectPoolModel.instance.GetObjectForType("EnemyBaboon", false);
		this.actorInstance.transform.parent = actorData.parent;
		this.actorInstance.transform.localPosition = actorData.position;
		EnemyStatic baboon = this.actorInstance.GetComponent<EnemyStatic>();
		baboon.actorType = actorData.actorType;
		baboon.dropCoin = true;
		baboon.coinOffset = Vector3.zero;
		baboon.objectPoolName = "EnemyBaboon";
		baboon.Init();
		return baboon;
	}
}
