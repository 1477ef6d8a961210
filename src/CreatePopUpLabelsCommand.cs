/*
 * Fills the PopUpTextModel pool with COUNT (15) deactivated labels built on the screen model's
 * pop-up panel, one end-of-frame after Execute. The other pop-up commands take labels from this
 * pool with RemovePopUpLabelAt and give them back with AddPopUpLabel.
 */
using System.Collections;
using UnityEngine;

public class CreatePopUpLabelsCommand : Command.ICommand 
{
	private const int COUNT = 15;

	[IoC.Inject]
	public PopUpTextModel popUpTextModel { private get; set; }

	[IoC.Inject]
	public ScreenModel screenModel { private get; set; }

	public void Execute()
	{
		Coroutiner.StartCoroutine(CreateLabels());
	}

	private IEnumerator CreateLabels()
	{
		// Until the current frame ends, the pool holds none of these labels.
		yield return new WaitForEndOfFrame();

		for (int i = 0; i < COUNT; ++i)
		{
			InGamePopUpLabel label = CreateLabel();
			popUpTextModel.AddPopUpLabel(label);
		}
	}

	private InGamePopUpLabel CreateLabel()
	{
		InGamePopUpLabel inGamePopUpLabel = new InGamePopUpLabel(screenModel.popUpPanel);
		inGamePopUpLabel.SetActive(false);

		return inGamePopUpLabel;
	}
}
