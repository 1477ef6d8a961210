using UnityEngine;
using IoC;

/// <summary>
/// Starts the looping effect of a type on the player in game, so it moves with the player.
/// </summary>
public class PlayLoopingEffectOnPlayerCommand : PlayLoopingEffectCommand 
{
	[Inject]
	public PlayerModel playerModel { private get; set; }

	public override void Execute()
	{
		GameObject effect = LoopingEffect();
		if(effect != null)
		{
			effect.transform.parent = playerModel.playerInGame.transform;
			effect.transform.localPosition = Vector3.zero;
		}
	}
}
