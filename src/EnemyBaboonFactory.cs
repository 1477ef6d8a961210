using UnityEngine;

public class EnemyBaboonFactory : IActorFactory
{
	private GameObject actorInstance;

	/// <summary>
	/// Baboons reuse the EnemyStatic component from the "EnemyBaboon" pool; actorInstance is
	/// overwritten on every call.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		this.actorInstance = ObjectPoolModel.instance.GetObjectForType("EnemyBaboon", false);
		this.actorInstance.transform.parent = actorData.parent;
		this.actorInstance.transform.localPosition = actorData.position;
		EnemyStatic component = this.actorInstance.GetComponent<EnemyStatic>();
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		component.objectPoolName = "EnemyBaboon";
		component.Init();
		return component;
	}
}
