/*
 * Spawns an exit: fetches a pooled "Exit" object, places it under the spawn parent at the given
 * local position, tags its ActorExit with the actor type and pool key, then initialises it.
 */
using UnityEngine;

public class ActorExitFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject exitObject = ObjectPoolModel.instance.GetObjectForType("Exit", false);
		exitObject.transform.parent = actorData.parent;
		exitObject.transform.localPosition = actorData.position;
		ActorExit exit = exitObject.GetComponent<ActorExit>();
		exit.actorType = actorData.actorType;
		exit.objectPoolName = "Exit";
		exit.Init();
		return exit;
	}
}
