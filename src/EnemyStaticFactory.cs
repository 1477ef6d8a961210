using UnityEngine;

public class EnemyStaticFactory : IActorFactory
{
	private GameObject actorInstance;

	/// <summary>
	/// actorInstance only holds the latest created object and is overwritten on each call.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		this.actorInstance = ObjectPoolModel.instance.GetObjectForType("EnemyStatic", false);
		this.actorInstance.transform.parent = actorData.parent;
		this.actorInstance.transform.localPosition = actorData.position;
		EnemyStatic component = this.actorInstance.GetComponent<EnemyStatic>();
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		component.objectPoolName = "EnemyStatic";
		component.Init();
		return component;
	}
}
