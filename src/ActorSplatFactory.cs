/*
 * Spawns a splat actor from the "ActorSplat" pool at the given local position under the spawn
 * parent, with coin drop switched off, then initialises it.
 */
using IoC;
using UnityEngine;

public class ActorSplatFactory : IActorFactory
{
	[Inject]
	public ScreenModel screenModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject splatObject = ObjectPoolModel.instance.GetObjectForType("ActorSplat", false);
		splatObject.transform.parent = actorData.parent;
		splatObject.transform.localPosition = actorData.position;
		ActorSplat splat = splatObject.GetComponent<ActorSplat>();
		splat.actorType = actorData.actorType;
		splat.dropCoin = false;
		splat.objectPoolName = "ActorSplat";
		splat.Init();
		return splat;
	}
}
