/*
 * Runs an on-screen countdown of three, two, one and go, then broadcasts RESUME_GAME. Execute
 * hides every pop-up label and resets count to 4. After two end-of-frame waits, it shows one label
 * per step. Each label is taken from the PopUpTextModel pool, registered as a CountDown label,
 * scaled up, held for speed seconds and shrunk. LoopOrDestroy then hands the label back,
 * decrements count and shows the next step. height and speed must be set before Execute.
 */
using System;
using System.Collections;
using UnityEngine;

public class CountDownCommand : Command.ICommand 
{
	private const int START_SCALE = 30;
	private const int END_SCALE = 45;

	[IoC.Inject]
	public PopUpTextModel popUpModel { private get; set; }

	[IoC.Inject]
	public ScreenModel screenModel { private get; set; }

	[IoC.Inject]
	public LanguageModel languageModel { private get; set; }

	[IoC.Inject]
	public AtlasModel atlasModel { private get; set; }

	public float speed { private get; set; }
	public float height { private get; set; }
	private InGamePopUpLabel inGamePopUpLabel;
	/// <summary>
	/// Steps remaining: 4, 3, 2 and 1 map to the four texts, and reaching 0 ends the sequence.
	/// </summary>
	private int count;

	public void Execute()
	{
		count = 4;
		HideAllOtherPopupText();
		Coroutiner.StartCoroutine(StartCountDown());
	}

	private IEnumerator StartCountDown()
	{
		// The first label appears only after two successive end-of-frame waits, the second started
		// from a new coroutine.
		yield return new WaitForEndOfFrame();
		Coroutiner.StartCoroutine(SecondFrame());
	}

	private IEnumerator SecondFrame()
	{
		yield return new WaitForEndOfFrame();
		DisplayPopUp();
	}

	private void DisplayPopUp()
	{
		if (count > 0)
		{
			Vector3 position = new Vector3(Screen.width / 2, height, 0);
			float pixelSize = atlasModel.graphicsReferenceAtlas.pixelSize;

			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
			inGamePopUpLabel.SetPosition(position, 0.0f);
			inGamePopUpLabel.SetFont(languageModel.numberFont);
			inGamePopUpLabel.SetScale(0.1f, pixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
			inGamePopUpLabel.SetColor(PopUpTextColor.White);
			popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.CountDown);

			// Set after SetFont because step 1 switches the font to defaultFont inside
			// CountDownText.
			inGamePopUpLabel.text = CountDownText(count);

			DisplayCountDownText(inGamePopUpLabel.label.gameObject);
		}
		else
		{
			Messenger.Broadcast("RESUME_GAME");
		}
	}

	private void DisplayCountDownText(GameObject panel)
	{
		if (panel != null)
		{
			// Grows from 30 to 45 divided by the atlas pixel size in 0.1 s. The middle tween
			// targets the same scale, so it only holds for speed seconds. The last tween shrinks
			// back to 30 in 0.1 s.
			float endScaleSize = END_SCALE / atlasModel.graphicsReferenceAtlas.pixelSize;

			Vector3 startScale = new Vector3(START_SCALE, START_SCALE, START_SCALE);
			Vector3 endScale = new Vector3(endScaleSize, endScaleSize, endScaleSize);
			Vector3 position = new Vector3(Screen.width / 2, height, 0);

			inGamePopUpLabel.SetPosition(position, 0.0f);
			panel.SetActive(true);
			panel.transform.localScale = startScale;

			TweenScale.Begin(panel, 0.1f, endScale).onFinished = (tween) =>
			{
				TweenScale.Begin(panel, speed, endScale).onFinished = (tween2) =>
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
		// Decrementing first means the next DisplayPopUp call shows the following step, or
		// broadcasts RESUME_GAME once count reaches 0.
		count--;
		popUpModel.RemoveOldestLabel(PopUpTextType.CountDown);
		inGamePopUpLabel.SetActive(false);
		// Returning the label lets the next step's RemovePopUpLabelAt(0) draw from the pool again.
		popUpModel.AddPopUpLabel(inGamePopUpLabel);
		DisplayPopUp();

	}

	private string CountDownText(int step)
	{
		switch (step)
		{
			case 4: return Localization.instance.Get("countDownThree");
			case 3: return Localization.instance.Get("countDownTwo");
			case 2: return Localization.instance.Get("countDownOne");

			case 1:
				inGamePopUpLabel.SetFont(languageModel.defaultFont);
				return Localization.instance.Get("countDownGo");

			default: return null;
		}
	}

	private void HideAllOtherPopupText()
	{
		// Deactivates every label the model holds under each PopUpTextType, without removing them
		// from those lists.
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
