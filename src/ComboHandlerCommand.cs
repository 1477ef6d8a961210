/*
 * Reports a combo of two or more and plays a matching sound, then clears the combo count one frame
 * later.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Command;

public class ComboHandlerCommand : ICommand
{
	[Inject]
	public ComboModel comboModel { private get; set; }

	public void Execute()
	{
		int combo = comboModel.GetComboAmount();

		if(combo > 1)
		{
			Messenger.Broadcast<int>("SUCCESSFUL_COMBO", combo);
			// Counts 2–3, 4–5 and 6 map to three combo sounds; 7 or more still broadcasts
			// SUCCESSFUL_COMBO but plays no sound.
			switch(combo)
			{
				case 2:
				case 3:
					Messenger.Broadcast("PLAY_AUDIO", AudioType.Combo1);
					break;
				case 4:
				case 5:
					Messenger.Broadcast("PLAY_AUDIO", AudioType.Combo2);
					break;
				case 6:
					Messenger.Broadcast("PLAY_AUDIO", AudioType.Combo3);
					break;
			}
		}

		// The reset waits for the end of the frame, so anything reading the model later in this
		// frame still sees the count.
		Coroutiner.StartCoroutine(ResetComboModel());
	}

	private IEnumerator ResetComboModel()
	{
		yield return new WaitForEndOfFrame();

		comboModel.ResetCombo();
	}
}
