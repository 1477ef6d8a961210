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

	/// <summary>
	/// The injected screenModel is not handed to the splat; splats never drop coins.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("ActorSplat", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorSplat component = objectForType.GetComponent<ActorSplat>();
		component.actorType = actorData.actorType;
		component.dropCoin = false;
		component.objectPoolName = "ActorSplat";
		component.Init();
		return component;
	}
}
