using UnityEngine;

public class ActorPressurePadFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		// Pressure pads take only type and pool name; the pool key and objectPoolName must stay
		// identical.
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("PressurePad", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorPressurePad component = objectForType.GetComponent<ActorPressurePad>();
		component.actorType = actorData.actorType;
		component.objectPoolName = "PressurePad";
		component.Init();
		return component;
	}
}
