using UnityEngine;

public class ActorFlipTileFactory : IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		// Flip tiles are placed at actorData.position and set up with type and pool name only.
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("FlipTile", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorFlipTile component = objectForType.GetComponent<ActorFlipTile>();
		component.actorType = actorData.actorType;
		component.objectPoolName = "FlipTile";
		component.Init();
		return component;
	}
}
