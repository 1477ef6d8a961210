/*
 * Wires player Messenger events to commands built once at injection. Player creation runs at once
 * and again on every CREATE_PLAYER, and the intro-area event places the player. Cutlass updates,
 * forward moves and rotations go through reused command instances whose properties the handlers
 * set before Execute. Rotation is blocked on area cleanup and allowed again when area movement
 * ends.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayerController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory{ private get; set;}

	private RotatePlayerCommand rotatePlayerCommand;
	private UpdateCutlassCommand updateCutlassCommand;

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		ICommand createCommand = commandFactory.Build<CreatePlayerCommand>();
		Messenger.AddListener(MessengerEvents.CREATE_PLAYER, createCommand.Execute);
		// Run immediately so PlayerModel holds a player prefab and instance before any later event
		// needs them.
		createCommand.Execute();

		ICommand addPlayerInGameCommand = commandFactory.Build<AddPlayerInGameCommand>();
		Messenger.AddListener(MessengerEvents.GENERATE_INTRO_AREA,addPlayerInGameCommand.Execute );

		updateCutlassCommand = commandFactory.Build<UpdateCutlassCommand>();
		Messenger.AddListener<PlayerCutlassType>(MessengerEvents.UPDATE_PLAYER_CUTLASS, UpdateCutlass);

		ICommand moveForwardCommand = commandFactory.Build<PlayerMoveForwardCommand>();
		Messenger.AddListener(MessengerEvents.MOVE_PLAYER, moveForwardCommand.Execute);

		rotatePlayerCommand = commandFactory.Build<RotatePlayerCommand>();
		Messenger.AddListener<Vector3>(MessengerEvents.PLAYER_LOOK_AT, RotatePlayer);
		Messenger.AddListener<Vector3>(MessengerEvents.PLAYER_LOOK_AT_PROJECTILE, RotatePlayerTowardsProjectile);
		// The cleanup argument is ignored; every cleanup blocks rotation until END_AREA_MOVEMENT
		// arrives.
		Messenger.AddListener<AllowDropCoins>(MessengerEvents.CLEAN_UP_AREA, ResetPlayerRotate);
		Messenger.AddListener(MessengerEvents.END_AREA_MOVEMENT, rotatePlayerCommand.AllowRotate);
	}

	private void UpdateCutlass(PlayerCutlassType playerCutlassType)
	{
		updateCutlassCommand.playerCutlassType = playerCutlassType;
		updateCutlassCommand.Execute();
	}

	private void RotatePlayer(Vector3 touchPosition)
	{
		rotatePlayerCommand.lookAtProjectile = false;
		rotatePlayerCommand.pos = touchPosition;
		rotatePlayerCommand.Execute();
	}

	private void RotatePlayerTowardsProjectile(Vector3 touchPosition)
	{
		// Projectile mode keeps the touch's x but aims five units ahead of the player on z.
		rotatePlayerCommand.lookAtProjectile = true;
		rotatePlayerCommand.pos = touchPosition;
		rotatePlayerCommand.Execute();
	}

	private void ResetPlayerRotate(AllowDropCoins allow)
	{
		rotatePlayerCommand.ResetPlayerRotate();
	}
}
