/*
 * Routes game events that arrive over Messenger to achievement commands, so that each milestone
 * ends as one call on the achievement service. Every command is built once through the injected
 * factory and then reused. A handler that needs an argument first copies it onto the shared
 * command's property and then calls Execute, so the property must be set before Execute runs. The
 * checking commands do not award anything themselves: they broadcast AWARD_ACHIEVEMENT, which
 * comes back here into AwardAchievement and the single AwardAchievementCommand, whose dictionary
 * drops repeats.
 */
using IoC;
using Command;

public class AchievementsController : IInitialize {

	/// <summary>
	/// This is the only instance that reaches the achievement service, so its record of awarded ids
	/// covers every award path.
	/// </summary>
	private AwardAchievementCommand awardAchievementCommand;
	private ICommand checkClearAreaAchievementCommand;
	private PowerUpUsedAchievementCommand powerUpUsedAchievementCommand;
	private UpgradePowerUpAchievementCommand upgradePowerUpAchievementCommand;
	private CoinsCollectedAchievementCommand coinsCollectedAchievementCommand;
	private ActorDestroyedAchievement actorDestroyedAchievement;

	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	/// <summary>
	/// BuildCommands uses commandFactory, so it must not run before that property has been
	/// injected.
	/// </summary>
	public void OnInject() {
		BuildCommands();
	}

	private void BuildCommands() {
		// Commands that take no argument register Execute directly as the listener.
		ICommand showAchievementUI = commandFactory.Build<ShowAchievementUICommand>();
		Messenger.AddListener( "SHOW_ACHIEVEMENTS", showAchievementUI.Execute );

		ICommand showLeaderboard = commandFactory.Build<ShowAchievementLeaderBoardCommand>();
		Messenger.AddListener( "SHOW_ACHIEVEMENT_LEADERBOARD", showLeaderboard.Execute );

		awardAchievementCommand = commandFactory.Build<AwardAchievementCommand>();
		// The listener is a method rather than Execute directly, because the id has to be copied
		// onto the command before it runs.
		Messenger.AddListener<string>( "AWARD_ACHIEVEMENT", AwardAchievement );

		ICommand checkPirateUnlockCommand = commandFactory.Build<CheckPirateUnlockCommand>();
		Messenger.AddListener( "MENU_SCREEN", checkPirateUnlockCommand.Execute );

		checkClearAreaAchievementCommand = commandFactory.Build<CheckClearAreaAchievementCommand>();
		// Each new area drawn triggers an areas-cleared check, and the command reads the count
		// from AreaModel.
		Messenger.AddListener( "DRAW_NEW_AREA", CheckInGameAchievementsProgress );

		powerUpUsedAchievementCommand = commandFactory.Build<PowerUpUsedAchievementCommand>();
		Messenger.AddListener( "POWER_UP_CUTLAS", PowerUpCutlassAchievement );
		Messenger.AddListener( "POWER_UP_MYSTERY_BOX", PowerUpMysteryBoxAchievement );
		Messenger.AddListener( "POWER_UP_SINGLE_USE_AREA_SKIP", PowerUpAreaSkipAchievement );
		Messenger.AddListener( "POWER_UP_SINGLE_USE_SCORE_BONUS", PowerUpScoreBonusAchievement );

		upgradePowerUpAchievementCommand = commandFactory.Build<UpgradePowerUpAchievementCommand>();
		Messenger.AddListener<PowerUp>( "POWER_UP_UPGRADE_UPDATED", UpgradePowerUpAchievement );

		coinsCollectedAchievementCommand = commandFactory.Build<CoinsCollectedAchievementCommand>();
		Messenger.AddListener<int>( "COINS_UPDATE", CoinsUpdateAchievement );

		actorDestroyedAchievement = commandFactory.Build<ActorDestroyedAchievement>();
		Messenger.AddListener<ActorType>( "ACTOR_TYPE_DESTROYED", ActorDestroyed );
	}

	private void AwardAchievement( string achievement ) {
		awardAchievementCommand.achievement = achievement;
		awardAchievementCommand.Execute();
	}

	private void CheckInGameAchievementsProgress() {
		checkClearAreaAchievementCommand.Execute();
	}

	private void PowerUpCutlassAchievement() {
		powerUpUsedAchievementCommand.message = "POWER_UP_CUTLAS";
		powerUpUsedAchievementCommand.Execute();
	}

	private void PowerUpMysteryBoxAchievement() {
		powerUpUsedAchievementCommand.message = "POWER_UP_MYSTERY_BOX";
		powerUpUsedAchievementCommand.Execute();
	}

	private void PowerUpAreaSkipAchievement() {
		powerUpUsedAchievementCommand.message = "POWER_UP_SINGLE_USE_AREA_SKIP";
		powerUpUsedAchievementCommand.Execute();
	}

	private void PowerUpScoreBonusAchievement() {
		powerUpUsedAchievementCommand.message = "POWER_UP_SINGLE_USE_SCORE_BONUS";
		powerUpUsedAchievementCommand.Execute();
	}

	private void UpgradePowerUpAchievement( PowerUp powerUp ) {
		upgradePowerUpAchievementCommand.powerUp = powerUp;
		upgradePowerUpAchievementCommand.Execute();
	}

	/// <summary>
	/// The broadcast coin count is not used; the command reads CoinsModel.playerCoins itself.
	/// </summary>
	private void CoinsUpdateAchievement( int coins ) {
		coinsCollectedAchievementCommand.Execute();
	}

	private void ActorDestroyed( ActorType actorType ) {
		actorDestroyedAchievement.actorType = actorType;
		actorDestroyedAchievement.Execute();
	}
}
