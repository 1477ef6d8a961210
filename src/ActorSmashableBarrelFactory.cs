using UnityEngine;

public class ActorSmashableBarrelFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		// The pool key is "Barrel" even though the factory and component names say smashable
		// barrel.
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("Barrel", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorSmashableBarrel component = objectForType.GetComponent<ActorSmashableBarrel>();
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		component.objectPoolName = "Barrel";
		component.Init();
		return component;
	}
}
