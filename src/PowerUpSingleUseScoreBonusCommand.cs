/*
 * Spends one stored score bonus, plays the power-up start sound and turns on the session score
 * booster. It checks neither the stock nor any active power-up itself.
 */
using UnityEngine;
using IoC;

public class PowerUpSingleUseScoreBonusCommand : Command.ICommand 
{
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	public void Execute ()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount (PowerUpSingleUse.ScoreBonus);
		Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.PowerUpStart);
		scoreModel.SetScoreBoosterForSession();
	}
}
