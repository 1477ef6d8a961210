/*
 * Shows a Ready, Set, Go sequence after the tutorial ends. Execute hides every pop-up label and
 * sets count to 3. After 1.5 s it shows one yellow label per step. Each label is taken from the
 * PopUpTextModel pool, registered as a Tutorial label, grown, held for one second and shrunk.
 * LoopOrDestroy then returns the label, decrements count and shows the next step. When count
 * reaches 0 the sequence simply stops, with no broadcast.
 */
using System;
using System.Collections;
using UnityEngine;

public class TutorialCompletePopUpCommand : Command.ICommand
{
	private const int SCALE = 40;

	[IoC.Inject]
	public PopUpTextModel popUpModel { private get; set; }

	[IoC.Inject]
	public ScreenModel screenModel { private get; set; }

	[IoC.Inject]
	public LanguageModel languageModel { private get; set; }

	[IoC.Inject]
	public AtlasModel atlasModel { private get; set; }

	private InGamePopUpLabel inGamePopUpLabel;
	/// <summary>
	/// Steps remaining: 3 shows Ready, 2 shows Set and 1 shows Go.
	/// </summary>
	private int count;

	public void Execute()
	{
		count = 3;
		HideAllOtherPopupText();
		Coroutiner.StartCoroutine(StartCountDown());
	}

	private IEnumerator StartCountDown()
	{
		yield return new WaitForSeconds(1.5f);
		DisplayPopUp();
	}

	private void DisplayPopUp()
	{
		if (count > 0)
		{
			Vector3 position = new Vector3(Screen.width / 2, -Screen.height / 2, 0);
			float pixelSize = atlasModel.graphicsReferenceAtlas.pixelSize;

			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
			inGamePopUpLabel.SetPosition(position, 0.0f);
			inGamePopUpLabel.SetFont(languageModel.defaultFont);
			inGamePopUpLabel.SetScale(0.1f, pixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
			inGamePopUpLabel.SetColor(PopUpTextColor.Yellow);
			popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.Tutorial);

			inGamePopUpLabel.text = CountDownText(count);

			AnimateCountDownText(inGamePopUpLabel.label.gameObject);
		}
	}

	private void AnimateCountDownText(GameObject panel)
	{
		if (panel != null)
		{
			// Grows from 40 to 45 divided by the atlas pixel size on x and y in 0.1 s; for
			// example, pixelSize 0.5 gives 90.
			float endScaleSize = 45 / atlasModel.graphicsReferenceAtlas.pixelSize;

			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);
			Vector3 endScale = new Vector3(endScaleSize, endScaleSize, SCALE);

			Vector3 position = new Vector3(Screen.width / 2, -Screen.height / 2, 0);

			inGamePopUpLabel.SetPosition(position, 0.0f);

			panel.SetActive(true);
			panel.transform.localScale = startScale;

			TweenScale.Begin(panel, 0.1f, endScale).onFinished = (tween) =>
			{
				// Same target as the grow tween, so this one only holds the label for 1 s.
				TweenScale.Begin(panel, 1.0f, endScale).onFinished = (tween2) =>
				{
					TweenScale.Begin(panel, 0.1f, startScale).onFinished = (tween3) =>
					{
						LoopOrDestroy();
					};
				};
			};
		}
	}

	private void LoopOrDestroy()
	{
		// Count drops before DisplayPopUp so each pass shows the next step; at 0, DisplayPopUp
		// does nothing.
		count--;
		popUpModel.RemoveOldestLabel(PopUpTextType.Tutorial);
		inGamePopUpLabel.SetActive(false);
		popUpModel.AddPopUpLabel(inGamePopUpLabel);
		
		DisplayPopUp();
	}

	private string CountDownText(int remaining)
	{
		switch (remaining)
		{
			case 3: return Localization.instance.Get("tutorialEndCountDownReady");
			case 2: return Localization.instance.Get("tutorialEndCountDownSet");
			case 1: return Localization.instance.Get("tutorialEndCountDownGo");

			default: return null;
		}
	}

	private void HideAllOtherPopupText()
	{
		// Deactivates the labels held under every PopUpTextType, scores and combos included,
		// without removing them from the model's lists.
		Array values = Enum.GetValues(typeof(PopUpTextType));
		
		foreach(PopUpTextType type in values)
		{ 
			var popUpTextObjects = popUpModel.GetPopUpTextTypes(type);
			
			for (int i = 0; i < popUpTextObjects.Count; ++i)
			{
				popUpTextObjects[i].SetActive(false);
			}
		}
	}
}
