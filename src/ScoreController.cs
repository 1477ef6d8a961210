/*
 * Builds the score commands once at injection and sets the character score boost. It then copies
 * each event's payload into the matching stored command and runs it. CALCULATE_SCORE computes an
 * amount and rebroadcasts ADD_SCORE, which this same controller then applies. SUCCESSFUL_COMBO
 * adds combo points.
 */
using UnityEngine;
using IoC;

public class ScoreController : IInitialize
{
	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }
	
	[Inject]
	public ScoreModel model {private get; set; }
	
	SetPlayerCharacterMultiplierBoostCommand setPlayerCharacterMultiplierBoostCommand;
	CalculateScoreCommand calculateScoreCommand;
	AddScoreCommand addScoreCommand;
	AddComboScoreCommand addComobScoreCommand;
	
	public void OnInject()
	{
		BuildCommands ();
	}
	
	private void BuildCommands ()
	{
		setPlayerCharacterMultiplierBoostCommand = commandFactory.Build<SetPlayerCharacterMultiplierBoostCommand>();
		// This runs only here, so the boost matches the character selected when this controller
		// was injected.
		setPlayerCharacterMultiplierBoostCommand.Execute();

		calculateScoreCommand = commandFactory.Build<CalculateScoreCommand>();
		Messenger.AddListener<AddScore>("CALCULATE_SCORE", new Callback<AddScore>(CalculateScore));
		
		addScoreCommand = commandFactory.Build<AddScoreCommand>();
		Messenger.AddListener<AddScore>("ADD_SCORE", new Callback<AddScore>(AddScore));
		
		addComobScoreCommand = commandFactory.Build<AddComboScoreCommand>();
		Messenger.AddListener<int>("SUCCESSFUL_COMBO", new Callback<int>(AddComboScore));
	}
	
	private void CalculateScore(AddScore addScore)
	{
		// One command instance is shared across all events, so its input must be set right before
		// each Execute.
		calculateScoreCommand.addScore = addScore;
		calculateScoreCommand.Execute();
	}
	
	private void AddScore(AddScore addScore)
	{
		addScoreCommand.addScore = addScore;
		addScoreCommand.Execute();
	}
	
	private void AddComboScore(int comboAmount)
	{
		addComobScoreCommand.comboAmount = comboAmount;
		addComobScoreCommand.Execute();
	}
}
