/*
 * Spawns a pressure pad from the "PressurePad" pool and places it at the given local position
 * under the spawn parent. It then records the type and pool key on ActorPressurePad before calling
 * Init.
 */
using UnityEngine;

public class ActorPressurePadFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject pressurePadObject = ObjectPoolModel.instance.GetObjectForType("PressurePad", false);
		pressurePadObject.transform.parent = actorData.parent;
		pressurePadObject.transform.localPosition = actorData.position;
		ActorPressurePad pressurePad = pressurePadObject.GetComponent<ActorPressurePad>();
		pressurePad.actorType = actorData.actorType;
		pressurePad.objectPoolName = "PressurePad";
		pressurePad.Init();
		return pressurePad;
	}
}
