/*
 * Shows a combo banner. Each Execute broadcasts a firework effect just in front of the current
 * generate area. It then fills one reused pop-up label with localized combo text plus bonus points
 * and animates it. The label is taken from the PopUpTextModel pool only on the first run, is kept
 * in inGamePopUpLabel afterwards, and is registered as a Combo label with AddLabel on each run.
 * The animation grows the label, holds it, slides it up, and then Destroy drops the oldest Combo
 * entry and hides the label. comboAmount must be set before Execute.
 */
using System.Collections;
using UnityEngine;

public class ComboPopUpCommand : Command.ICommand 
{
	private const int SCALE = 40;

	[IoC.Inject]
	public PopUpTextModel popUpModel { private get; set; }

	[IoC.Inject]
	public ScreenModel screenModel { private get; set; }

	[IoC.Inject]
	public ScoreModel scoreModel { private get; set; }

	[IoC.Inject]
	public ComboModel comboModel { private get; set;  }

	[IoC.Inject]
	public LanguageModel languageModel { private get; set;  }

	[IoC.Inject]
	public AtlasModel atlasModel { private get; set; }

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	public int comboAmount { private get; set; }

	private InGamePopUpLabel inGamePopUpLabel;

	public void Execute()
	{
		DisplayCombo();
	}

	private void DisplayCombo()
	{
		DisplayComboFireWork();
		float pixelSize = atlasModel.graphicsReferenceAtlas.pixelSize;
		// Screen.width and Screen.height are ints, so the halves truncate; a 1080 by 1920 screen
		// gives (540, -960, 0).
		Vector3 textPosition = new Vector3(Screen.width / 2, -Screen.height / 2, 0);

		if (inGamePopUpLabel == null)
		{
			// Only the first combo pulls a label from the pool. Later combos reuse this one, which
			// is never handed back with AddPopUpLabel.
			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
			inGamePopUpLabel.SetPosition(textPosition, 0.0f);
			inGamePopUpLabel.SetFont(languageModel.defaultFont);
			inGamePopUpLabel.SetScale(0.1f, pixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Above);
			inGamePopUpLabel.SetColor(PopUpTextColor.Yellow);
		}

		inGamePopUpLabel.text = ComboText();

		DisplayComboText(inGamePopUpLabel.label.gameObject);
		popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.Combo);
	}

	private void DisplayComboText(GameObject panel)
	{
		if (panel != null)
		{
			// Scale grows from the fixed SCALE of 40 to 45 divided by the atlas pixel size over
			// 0.05 s; for example, pixelSize 0.5 gives 90.
			float endScaleSize = 45 / atlasModel.graphicsReferenceAtlas.pixelSize;

			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);
			Vector3 endScale = new Vector3(endScaleSize, endScaleSize, endScaleSize);

			Vector3 position = new Vector3(Screen.width / 2, -Screen.height / 2, 0);

			panel.SetActive(true);
			panel.transform.localScale = startScale;

			inGamePopUpLabel.SetPosition(position, 0.0f);

			TweenScale.Begin(panel, 0.05f, endScale).onFinished = (tween) =>
			{
				// The slide-up starts only after the grow tween has finished.
				Coroutiner.StartCoroutine(MoveComboTextPosition(panel));
			};
		}
	}

	private IEnumerator MoveComboTextPosition(GameObject panel)
	{
		// Holds the label at full size for 0.2 s, then moves it 50 units up over 0.3 s with
		// ease-in.
		yield return new WaitForSeconds(0.2f);

		Vector3 endTextPosition = new Vector3(Screen.width / 2, -Screen.height / 2 + 50, 0);

		TweenPosition tween = TweenPosition.Begin(panel, 0.3f, endTextPosition);
		tween.method = UITweener.Method.EaseIn;
		tween.onFinished = (tweener) =>
		{
			Destroy();
		};
	}

	private void CompleteAnimation()
	{
		Destroy();
	}

	private void DisplayComboFireWork()
	{
		// The effect sits at x and y of 0, one unit less on z than the current area's position.
		float z = generateAreaModel.currentArea.transform.position.z - 1;
		Vector3 position = new Vector3(0, 0, z);
		PlayEffect(EffectType.ComboFirework, position);
	}

	private string ComboText()
	{
		// The bonus is the combo score for comboAmount, passed through GetScoreEnumeratorValue
		// with its flag set to true. For example, comboAmount 3 gives the comboTextGood string
		// followed by " +" and that value.
		int amount = comboModel.GetComboScore(comboAmount);
		amount = scoreModel.GetScoreEnumeratorValue(amount, true);

		switch (comboAmount)
		{
			case 2: return Localization.instance.Get("comboTextOk") + " +" + amount;
			case 3: return Localization.instance.Get("comboTextGood") + " +" + amount;
			case 4: return Localization.instance.Get("comboTextGreat") + " +" + amount;
			case 5: return Localization.instance.Get("comboTextAwesome") + " +" + amount;
			case 6: return Localization.instance.Get("comboTextPerfect") + " +" + amount;
			// Combo sizes outside 2 to 6 produce no text.
			default: return null;
		}
	}

	private void PlayEffect(EffectType effectType, Vector3 position)
	{
		EffectDetails effectDetails = new EffectDetails();
		effectDetails.effectType = effectType;
		effectDetails.position = position;
		Messenger.Broadcast<EffectDetails>("PLAY_EFFECT", effectDetails);
	}

	private void Destroy()
	{
		// Hides the label but keeps it in inGamePopUpLabel for the next combo.
		popUpModel.RemoveOldestLabel(PopUpTextType.Combo);
		inGamePopUpLabel.SetActive(false);
	}
}
