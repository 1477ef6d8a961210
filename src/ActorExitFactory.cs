using UnityEngine;

public class ActorExitFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		// Exits carry no coin drop settings; only type and pool name are set before Init.
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("Exit", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorExit component = objectForType.GetComponent<ActorExit>();
		component.actorType = actorData.actorType;
		component.objectPoolName = "Exit";
		component.Init();
		return component;
	}
}
