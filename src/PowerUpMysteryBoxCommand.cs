/*
 * Adds one mystery box to the model and plays the start sound. It is untimed and has no Update.
 */
using UnityEngine;

public class PowerUpMysteryBoxCommand : Command.ICommand
{
	[IoC.Inject]
	public MysteryBoxModel model { private get; set; }

	public void Execute()
	{
		model.IncreaseMysteryBoxAmount();
		Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.PowerUpStart);
	}
}
