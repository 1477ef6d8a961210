/*
 * Spawns a sliding tile from the "TileSlide" pool and positions it under the spawn parent. It
 * turns on coin drop at zero offset and gives the tile the injected TileGridModel before calling
 * Init.
 */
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
		GameObject tileSlideObject = ObjectPoolModel.instance.GetObjectForType("TileSlide", false);
		tileSlideObject.transform.parent = actorData.parent;
		tileSlideObject.transform.localPosition = actorData.position;
		ActorTileSlide tileSlide = tileSlideObject.GetComponent<ActorTileSlide>();
		tileSlide.actorType = actorData.actorType;
		tileSlide.dropCoin = true;
		tileSlide.coinOffset = Vector3.zero;
		tileSlide.tileGridModel = this.tileGridModel;
		tileSlide.objectPoolName = "TileSlide";
		tileSlide.Init();
		return tileSlide;
	}
}
