/*
 * Sets up the character roster once at injection. It then routes two animation events to one
 * shared PlayerCharacterAnimationCommand: one event carries its target character, the other
 * targets the in-game player from PlayerModel. Each handler sets both properties before Execute,
 * so no stale target carries over from an earlier event.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayerCharactersController : IInitialize 
{
	[Inject]
	public ICommandFactory commandFactory{ private get; set;}

	[Inject]
	public PlayerModel playerModel{ private get; set;}

	private PlayerCharacterAnimationCommand playerAnimationCommand;

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		ICommand setUpCommand = commandFactory.Build<SetUpPlayerCharactersCommand>();
		setUpCommand.Execute();

		playerAnimationCommand = commandFactory.Build<PlayerCharacterAnimationCommand>();
		// The two PlayerAnimation overloads are told apart by each listener's generic parameters.
		Messenger.AddListener<PlayerAnimation, GameObject>(MessengerEvents.PLAY_CHARACTER_ANIMATION, PlayerAnimation);
		Messenger.AddListener<PlayerAnimation>(MessengerEvents.PLAYER_ANIMATION, PlayerAnimation);;
	}

	private void PlayerAnimation(PlayerAnimation playerAnimation, GameObject playerCharacter)
	{
		playerAnimationCommand.playerCharacter = playerCharacter;
		playerAnimationCommand.playerAnimation = playerAnimation;
		playerAnimationCommand.Execute();
	}

	private void PlayerAnimation(PlayerAnimation playerAnimation)
	{
		playerAnimationCommand.playerCharacter = playerModel.playerInGame;
		playerAnimationCommand.playerAnimation = playerAnimation;
		playerAnimationCommand.Execute();
	}
}
