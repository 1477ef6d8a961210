/*
 * Credits one unit of premium currency and plays the start sound for each ruby message.
 */
using UnityEngine;

public class PowerUpRubyCommand : Command.ICommand
{
	[IoC.Inject]
	public PremiumCurrencyModel model { private get; set; }

	public void Execute()
	{
		model.IncreasePlayerPremiumCurrency(1);
		Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.PowerUpStart);
	}
}
