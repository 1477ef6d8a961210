using UnityEngine;

/// <summary>
/// Treasure chest that opens when hit: the positive sound when it holds a coin, else the negative
/// one.
/// </summary>
public class ActorChest : ActorBase
{
	public PlayerModel playerModel { private get; set; }

	public override void PlayerDestroyedActor()
	{
		AudioType audioType = dropCoin ? AudioType.TreasureChestOpenPositive : AudioType.TreasureChestOpenNegative;
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", audioType);
		base.PlayerDestroyedActor();
	}
}
