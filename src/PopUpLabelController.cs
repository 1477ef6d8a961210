/*
 * Sets up in-game pop-up text on injection. It first fills the shared label pool, then builds one
 * long-lived command per pop-up kind. It routes ADD_SCORE, both countdown broadcasts,
 * TUTORIAL_COMPLETED and SUCCESSFUL_COMBO to those commands. Handlers copy each event's data onto
 * the command's properties and then call Execute, so each command keeps its settings between
 * events.
 */
using UnityEngine;

public class PopUpLabelController : IoC.IInitialize 
{
	private ScoreOverActorCommand scoreOverActorCommand;
	private CountDownCommand countDownCommand;
	private TutorialCompletePopUpCommand tutorialCompletePopUpCommand;
	private ComboPopUpCommand comboPopUpCommand;

	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		// Executed before any listener is registered, though that command only fills the pool one
		// frame later.
		Command.ICommand createPopUpLabelsCommand = commandFactory.Build<CreatePopUpLabelsCommand>();
		createPopUpLabelsCommand.Execute();

		scoreOverActorCommand = commandFactory.Build<ScoreOverActorCommand>();
		Messenger.AddListener<AddScore>("ADD_SCORE", DisplayLabelInGame);
		
		countDownCommand = commandFactory.Build<CountDownCommand>();
		Messenger.AddListener("START_COUNTDOWN", CountDown);
		Messenger.AddListener("START_GAME_COUNTDOWN", StartGameCountDown);

		tutorialCompletePopUpCommand = commandFactory.Build<TutorialCompletePopUpCommand>();
		Messenger.AddListener("TUTORIAL_COMPLETED", tutorialCompletePopUpCommand.Execute);

		comboPopUpCommand = commandFactory.Build<ComboPopUpCommand>();
		Messenger.AddListener<int>("SUCCESSFUL_COMBO", DisplayCombo);
	}

	private void StartGameCountDown()
	{
		// The game-start countdown sits a quarter of the screen height down and holds each step
		// for 0.15 s. The plain countdown below uses half the height and 0.25 s.
		countDownCommand.height = -Screen.height / 4;
		countDownCommand.speed = 0.15f;
		countDownCommand.Execute();
	}

	private void CountDown()
	{
		countDownCommand.height = -Screen.height / 2;
		countDownCommand.speed = 0.25f;
		countDownCommand.Execute();
	}

	private void DisplayLabelInGame(AddScore addScore)
	{
		scoreOverActorCommand.scoreAmount = addScore.amount;
		scoreOverActorCommand.objectPosition = addScore.position;
		// The event's enemyProjectile flag becomes displayAtPosition, which gives a zero z offset
		// instead of 1.3.
		scoreOverActorCommand.displayAtPosition = addScore.enemyProjectile;
		scoreOverActorCommand.multiplier = addScore.multiplier;
		scoreOverActorCommand.Execute();
	}

	private void DisplayCombo(int comboAmount)
	{
		comboPopUpCommand.comboAmount = comboAmount;
		comboPopUpCommand.Execute();
	}
}
