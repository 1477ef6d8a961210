using UnityEngine;

public class ActorShakingCactusFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("ShakingCactus", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorShakingCactus component = objectForType.GetComponent<ActorShakingCactus>();
		component.actorType = actorData.actorType;
		// Cacti never drop coins, unlike most other smashable actors.
		component.dropCoin = false;
		component.objectPoolName = "ShakingCactus";
		component.Init();
		return component;
	}
}
