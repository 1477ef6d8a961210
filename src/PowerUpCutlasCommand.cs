using System.Collections;
using UnityEngine;

public class PowerUpCutlasCommand : AbstractPowerUpCommand
{
	const int LENGTH_OF_ITEM = 30;
	int loops;
	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	public override void Execute()
	{
		model.cutlass = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM;
		model.iconType = "Powerup_Cutlass";

		Messenger.Broadcast<GameObject>(ConstantMessages.CUTLASS_HAND, playerModel.playerInGame);

		Vector3 playerPosition = playerModel.playerInGame.transform.position;
		// The look-at target ignores the player's x and y and aims 11 units ahead along z.
		Vector3 lookAtTarget = new Vector3(0f, 0f, playerPosition.z + 11.0f);
		Messenger.Broadcast<Vector3>(ConstantMessages.PLAYER_LOOK_AT, lookAtTarget);

		DestroyProjectiles();

		base.Execute();
	}

	IEnumerator LoopDestroyProjectiles(int loop)
	{
		yield return new WaitForSeconds(2f);
		if(loop == loops) DestroyProjectiles();
	}

	/// <summary>
	/// Reschedules itself every 2 s; a new call ends the older loop. The loop stops once the cutlass
	/// is no longer in use, so it ends on the first check after the power-up finishes, or once its
	/// run's hero is gone with the game scene.
	/// </summary>
	void DestroyProjectiles()
	{
		if(model.cutlass == PowerUpInUse.InUse && playerModel.playerInGame != null)
		{
			Messenger.Broadcast(ConstantMessages.DESTROY_ALL_ENEMY_PROJECTILES);
			Messenger.Broadcast<PlayerAnimation>(ConstantMessages.PLAYER_ANIMATION, PlayerAnimation.GameSlash);
			Coroutiner.StartCoroutine(LoopDestroyProjectiles(++loops));
		}
	}

	protected override void FinishPowerUp()
	{
		Messenger.Broadcast<GameObject>(ConstantMessages.CUTLASS_BODY, playerModel.playerInGame);
		Messenger.Broadcast("POWER_UP_CUTLASS_FINISH");
		Messenger.Broadcast<PlayerAnimation>(ConstantMessages.PLAYER_ANIMATION, PlayerAnimation.GameShoot);
		model.cutlass = PowerUpInUse.NotInUse;
		base.FinishPowerUp();
	}
}
