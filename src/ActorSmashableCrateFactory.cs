using IoC;
using UnityEngine;

public class ActorSmashableCrateFactory : IActorFactory
{
	[Inject]
	public IMonoBehaviourFactory monoBehaviourFactory
	{
		private get;
		set;
	}

	/// <summary>
	/// The injected monoBehaviourFactory is not passed on; the crate is set up with coin drop at
	/// zero offset.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("SmashableCrate", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorSmashableCrate component = objectForType.GetComponent<ActorSmashableCrate>();
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		// Must equal the lookup key so the crate returns to its own pool.
		component.objectPoolName = "SmashableCrate";
		component.Init();
		return component;
	}
}
