/*
 * Spends one area-skip charge. For the next five area-movement ends it sets the skip, magnet,
 * one-hit and bombs-and-shields flags directly, plays a magic animation, and 1.5 s later hits all
 * actors and maxes the combo. On the sixth area-movement end it clears those flags, shows the
 * pistol and unsubscribes. No timer or icon from the timed commands is involved.
 */
using UnityEngine;
using System.Collections;

public class PowerUpSingleUseAreaSkipCommand : Command.ICommand
{
	const int AREA_SKIP_AMOUNT = 5;

	[IoC.Inject]
	public PowerUpModel model { private get; set; }

	[IoC.Inject]
	public ComboModel comboModel { private get; set; }

	[IoC.Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	int areaCount;

	public void Execute()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.AreaSkip);
		// Reset before subscribing, so the first movement end counts as 1.
		areaCount = 0;

		Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.PowerUpStart);
		Messenger.Broadcast(ConstantMessages.HIDE_PISTOL);
		// Each further Execute consumes another charge and resets the count.
		Messenger.AddListener(ConstantMessages.END_AREA_MOVEMENT, SkipArea);
	}
		
	void SkipArea()
	{
		areaCount++;

		// areaCount values 1 to 5 skip an area. At 6 the skip ends and the listener is removed.
		if(areaCount <= AREA_SKIP_AMOUNT)
		{
			model.areaSkip = PowerUpInUse.InUse;
			model.coinMagnet = PowerUpInUse.InUse;
			model.enemiesDieOnOneHit = PowerUpInUse.InUse;
			model.destoryBombsAndShields = PowerUpInUse.InUse;

			Messenger.Broadcast(ConstantMessages.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);
			Coroutiner.StartCoroutine(StartSkipArea());
		}
		else
		{
			model.areaSkip = PowerUpInUse.NotInUse;
			model.coinMagnet = PowerUpInUse.NotInUse;
			model.enemiesDieOnOneHit = PowerUpInUse.NotInUse;
			model.destoryBombsAndShields = PowerUpInUse.NotInUse;

			Messenger.Broadcast(ConstantMessages.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH);
			Messenger.Broadcast(ConstantMessages.SHOW_PISTOL);
			Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.PowerUpEnd);

			Messenger.RemoveListener(ConstantMessages.END_AREA_MOVEMENT, SkipArea);
		}
	}

	IEnumerator StartSkipArea()
	{
		// Defers the animation to the end of the frame in which the area movement ended.
		yield return new WaitForEndOfFrame();

		Messenger.Broadcast<PlayerAnimation>(ConstantMessages.PLAYER_ANIMATION, PlayerAnimation.GameMagic);
		Coroutiner.StartCoroutine(SkipAreaAfterMagic());
	}
		
	IEnumerator SkipAreaAfterMagic()
	{
		yield return new WaitForSeconds(1.5f);
		Messenger.Broadcast(ConstantMessages.PROJECTILE_HIT_ALL_ACTORS);
		Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.WitchDoctorDisappear);
		// The combo is set to its maximum after all actors are hit.
		comboModel.SetCombo(comboModel.GetMaxCombo());
		Messenger.Broadcast(ConstantMessages.TOUCH_ENDED);
	}
}
