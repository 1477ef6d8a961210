/*
 * Times one active power-up at a time for each subclass instance. Execute resets the clock fields
 * and broadcasts the start audio, the player effect and activation, and an external per-frame
 * Update call then advances the timer. Time only counts while generateAreaModel.movingArea is
 * false, or at any point once the ending-soon warning has fired; stretches spent moving are summed
 * into totalPaused and subtracted from elapsed time. Subclasses set model.powerUpLengthInSeconds
 * and their own flags before calling base.Execute, and override FinishPowerUp, calling the base at
 * the end.
 */
using UnityEngine;

public abstract class AbstractPowerUpCommand : Command.ICommand, ICommandUpdate
{
	/// <summary>
	/// Seconds left at which the one-time ending-soon warning fires; with a 10 s length it fires
	/// once timeTaken passes 7.
	/// </summary>
	const int POWER_UP_ENDING_VALUE = 3;

	[IoC.Inject]
	public PowerUpModel model {protected get; set;}

	[IoC.Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel {protected get; set;}

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel {protected get; set;}

	protected float startTime = 0;
	protected float pauseTime = 0;
	protected float totalPaused = 0;
	float timeTakenPaused = 0;
	bool justPaused;
	bool run;
	bool endingSoon;

	public virtual void Execute()
	{
		startTime = Time.time;
		pauseTime = Time.time;
		totalPaused = 0;
		timeTakenPaused = 0;
		justPaused = false;
		model.timeTaken = 0;
		run = true;
		endingSoon = false;

		Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.PowerUpStart);
		Messenger.Broadcast<EffectType>(ConstantMessages.PLAY_LOOPING_EFFECT_ON_PLAYER, EffectType.PowerUpEffect);
		Messenger.Broadcast(ConstantMessages.POWER_UP_ACTIVATE);
	}

	public void Update()
	{
		if(run)
		{
			// While the area moves, the clock is frozen. justPaused was set on the last counting
			// frame, so the first moving frame records pauseTime, and later moving frames only
			// grow timeTakenPaused.
			if(generateAreaModel.movingArea && !endingSoon)
			{
				if(justPaused)
				{
					pauseTime = Time.time;
					justPaused = false;
				}

				timeTakenPaused = Time.time - pauseTime;
			}

			else
			{
				// The pause length is added once, on the first counting frame after moving. For
				// example, moving from 5 s to 8 s adds 3 to totalPaused.
				if(!justPaused)
				{
					justPaused = true;
					totalPaused += timeTakenPaused;
				}

				TimeUpdate();
			}
		}
	}

	protected virtual void TimeUpdate()
	{
		// Elapsed time is wall time since Execute minus every paused stretch. For example, 20 s
		// since start with 6 s paused gives 14.
		model.timeTaken = Time.time - startTime - totalPaused;

		if(model.timeTaken >= model.powerUpLengthInSeconds)
			FinishPowerUp();

		if(model.powerUpLengthInSeconds - model.timeTaken < POWER_UP_ENDING_VALUE && !endingSoon)
		{
			Messenger.Broadcast(ConstantMessages.POWER_UP_ENDING_SOON);
			Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.PowerUpCountDown);
			endingSoon = true;
		}
	}

	protected virtual void FinishPowerUp()
	{
		run = false;
		Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.PowerUpEnd);
		Messenger.Broadcast<EffectType>(ConstantMessages.STOP_LOOPING_EFFECT, EffectType.PowerUpEffect);
		Messenger.Broadcast(ConstantMessages.POWER_UP_DEACTIVATE);
	}
}
