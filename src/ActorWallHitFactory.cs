using UnityEngine;

public class ActorWallHitFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		// The pool key is "Wall" but the component fetched is ActorBlockedHit.
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("Wall", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorBlockedHit component = objectForType.GetComponent<ActorBlockedHit>();
		component.actorType = actorData.actorType;
		component.objectPoolName = "Wall";
		component.Init();
		return component;
	}
}
