using IoC;
using UnityEngine;

public class ActorTileSlideFactory : IActorFactory
{
	[Inject]
	public TileGridModel tileGridModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("TileSlide", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorTileSlide component = objectForType.GetComponent<ActorTileSlide>();
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		// The tile slide receives the grid model before Init so its setup can use the grid.
		component.tileGridModel = this.tileGridModel;
		component.objectPoolName = "TileSlide";
		component.Init();
		return component;
	}
}
