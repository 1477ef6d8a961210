/*
 * Wires every power-up command to the messenger once, on injection, and drives the timed ones each
 * frame. Commands subscribe either with their own Execute as the handler or through small adapters
 * that copy the message argument into a cached command's property and then execute it. Each
 * command is built once and reused for every matching message, so collecting a timed power-up
 * again restarts that one instance's clock instead of stacking a second one. OnInject must run
 * before the first Tick, because the command fields are only set there.
 */
using UnityEngine;

public class PowerUpController : IoC.IInitialize, ITickable
{
	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	/// <summary>
	/// Commands that take a message argument are kept so the adapters can set their property before
	/// each run.
	/// </summary>
	private PowerUpCollectedCommand powerUpCollectedCommand;
	private UpgradePowerUpCommand upgradePowerUpCommand;
	private AddSingleUsePowerUpCommand addSingleUsePowerUpCommand;

	/// <summary>
	/// The timed commands are held as ICommandUpdate so Tick can update them. Their Execute is
	/// still subscribed to messages.
	/// </summary>
	private ICommandUpdate powerUpCutlasCommand;
	private ICommandUpdate powerUpCoinAreaCommand;
	private ICommandUpdate powerUpCoinMagnetCommand;
	private ICommandUpdate powerUpMultiplierCommand;
	private ICommandUpdate powerUpEnemiesDieOnOneHitCommand;
	private ICommandUpdate powerUpDestroyBombAndShieldCommand;
	private ICommandUpdate powerUpPlayerProjectileBombCommand;

	/// <summary>
	/// Single-use activations have no per-frame update and run only from their messages.
	/// </summary>
	private Command.ICommand powerUpSingleUseCutlassCommand;
	private Command.ICommand powerUpSingleUseAreaSkipCommand;
	private Command.ICommand powerUpSingleUseScoreBonusCommand;

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		// Kept in a local: after this method only the subscribed delegate refers to this command.
		Command.ICommand powerUpSessionMaxCommand = commandFactory.Build<PowerUpSessionMaxCommand>();
		Messenger.AddListener(ConstantMessages.END_AREA_MOVEMENT, powerUpSessionMaxCommand.Execute);

		// Per-area chain: DRAW_NEW_AREA may schedule a random pick, GENERATE_NEW_AREA places the
		// queued pick, and END_AREA_MOVEMENT raises the pick's upper bound.
		Command.ICommand workOutPowerUpForNextAreaCommand = commandFactory.Build<WorkOutPowerUpForNextAreaCommand>();
		Messenger.AddListener(ConstantMessages.DRAW_NEW_AREA, workOutPowerUpForNextAreaCommand.Execute);

		Command.ICommand addPowerUpIntoAreaCommand = commandFactory.Build<AddPowerUpIntoAreaCommand>();
		Messenger.AddListener(ConstantMessages.GENERATE_NEW_AREA, addPowerUpIntoAreaCommand.Execute);

		powerUpCollectedCommand = commandFactory.Build<PowerUpCollectedCommand>();
		// Routed through PowerUpCollected, because the command needs the collected type set first.
		Messenger.AddListener<InGamePowerUpType>(ConstantMessages.POWER_UP_COLLECTED, PowerUpCollected);

		upgradePowerUpCommand = commandFactory.Build<UpgradePowerUpCommand>();
		Messenger.AddListener<PowerUp>(ConstantMessages.POWER_UP_UPGRADE, UpgradePowerUp);

		addSingleUsePowerUpCommand = commandFactory.Build<AddSingleUsePowerUpCommand>();
		Messenger.AddListener<PowerUpSingleUse>(ConstantMessages.POWER_UP_SINGLE_USE_INCREASE, AddSingleUse);

		//Power ups
		powerUpCutlasCommand = commandFactory.Build<PowerUpCutlasCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_CUTLAS, powerUpCutlasCommand.Execute);

		Command.ICommand powerUpMysteryBoxCommand = commandFactory.Build<PowerUpMysteryBoxCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_MYSTERY_BOX, powerUpMysteryBoxCommand.Execute);

		Command.ICommand powerUpRubyCommand = commandFactory.Build<PowerUpRubyCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_RUBY, powerUpRubyCommand.Execute);

		powerUpCoinAreaCommand = commandFactory.Build<PowerUpCoinAreaCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_COIN_AREA, powerUpCoinAreaCommand.Execute);

		powerUpCoinMagnetCommand = commandFactory.Build<PowerUpCoinMagnetCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_COIN_MAGNET, powerUpCoinMagnetCommand.Execute);

		powerUpMultiplierCommand = commandFactory.Build<PowerUpMultiplierCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_MULTIPLIER, powerUpMultiplierCommand.Execute);

		powerUpEnemiesDieOnOneHitCommand = commandFactory.Build<PowerUpEnemiesDieOnOneHitCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_ENEMIES_DIE_ON_ONE_HIT, powerUpEnemiesDieOnOneHitCommand.Execute);

		powerUpDestroyBombAndShieldCommand = commandFactory.Build<PowerUpDestroyBombAndShieldCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_DESTROY_BOMB_AND_SHIELD, powerUpDestroyBombAndShieldCommand.Execute);

		powerUpPlayerProjectileBombCommand = commandFactory.Build<PowerUpPlayerProjectileBombCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_PLAYER_PROJECTILE_BOMB, powerUpPlayerProjectileBombCommand.Execute);

		//Power up single use
		powerUpSingleUseCutlassCommand = commandFactory.Build<PowerUpSingleUseCutlassCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_SINGLE_USE_CUTLASS, powerUpSingleUseCutlassCommand.Execute);

		powerUpSingleUseAreaSkipCommand = commandFactory.Build<PowerUpSingleUseAreaSkipCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_SINGLE_USE_AREA_SKIP, powerUpSingleUseAreaSkipCommand.Execute);

		powerUpSingleUseScoreBonusCommand = commandFactory.Build<PowerUpSingleUseScoreBonusCommand>();
		Messenger.AddListener(ConstantMessages.POWER_UP_SINGLE_USE_SCORE_BONUS, powerUpSingleUseScoreBonusCommand.Execute);
	}

	/// <summary>
	/// The property is not reset afterwards, so it keeps the last message's value between runs.
	/// </summary>
	private void UpgradePowerUp(PowerUp powerUp)
	{
		upgradePowerUpCommand.powerUp = powerUp;
		upgradePowerUpCommand.Execute();
	}

	private void AddSingleUse(PowerUpSingleUse singleUse)
	{
		addSingleUsePowerUpCommand.singleUse = singleUse;
		addSingleUsePowerUpCommand.Execute();
	}

	private void PowerUpCollected(InGamePowerUpType inGamePowerUpType)
	{
		powerUpCollectedCommand.inGamePowerUpType = inGamePowerUpType;
		powerUpCollectedCommand.Execute();
	}

	/// <summary>
	/// Updates all seven timed commands every frame. A command's Update does nothing before its
	/// first Execute or after it has finished, because its run flag is false then.
	/// </summary>
	public void Tick(float delta)
	{
		powerUpCutlasCommand.Update();

		powerUpCoinAreaCommand.Update();
		powerUpCoinMagnetCommand.Update();
		powerUpMultiplierCommand.Update();
		powerUpEnemiesDieOnOneHitCommand.Update();
		powerUpDestroyBombAndShieldCommand.Update();
		powerUpPlayerProjectileBombCommand.Update();
	}
}
