/*
 * Spawns a treasure chest: takes a pooled "TreasureChest" object, puts it under the spawn data's
 * parent at the given local position, hands its ActorChest component the injected player model and
 * coin settings, then calls Init.
 */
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

	public IActor Create(ActorData actorData)
	{
		GameObject chestObject = ObjectPoolModel.instance.GetObjectForType("TreasureChest", false);
		chestObject.transform.parent = actorData.parent;
		chestObject.transform.localPosition = actorData.position;
		ActorChest chest = chestObject.GetComponent<ActorChest>();
		chest.playerModel = this.playerModel;
		chest.actorType = actorData.actorType;
		chest.dropCoin = true;
		chest.coinOffset = Vector3.zero;
		chest.objectPoolName = "TreasureChest";
		chest.Init();
		return chest;
	}
}
