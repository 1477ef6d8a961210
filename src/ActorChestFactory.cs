using IoC;
using UnityEngine;

public class ActorChestFactory : IActorFactory
{
	[Inject]
	public PlayerModel playerModel
	{
		private get;
		set;
	}

	/// <summary>
	/// Takes a pooled chest, places it at actorData.position under actorData.parent and gives it
	/// the player model before Init.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("TreasureChest", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		ActorChest component = objectForType.GetComponent<ActorChest>();
		component.playerModel = this.playerModel;
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		// The pool name is stored so the chest can be returned to the same "TreasureChest" pool.
		component.objectPoolName = "TreasureChest";
		component.Init();
		return component;
	}
}
