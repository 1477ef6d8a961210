/*
 * Looks up the multiplier boost for the player's current character type and stores it on the score
 * model as characterBoost, replacing any earlier value.
 */
using UnityEngine;
using IoC;

public class SetPlayerCharacterMultiplierBoostCommand : Command.ICommand 
{
	[Inject]
	public ScoreModel scoreModel { private get; set; }

	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	[Inject]
	public PlayerModel playerModel { private get; set; }
	
	public void Execute ()
	{		
		PlayerCharacterType characterType = playerModel.playerCharacter.playerCharacterType;
		int multiplierBoost = playerCharactersModel.CurrentCharacterMultiplierBoost (characterType);

		scoreModel.characterBoost = multiplierBoost;
	}
}
