/*
 * Shows a floating score number at an actor's position. Each Execute takes its own label from the
 * PopUpTextModel pool, colours and sizes it, and registers it as a Score label. The label then
 * grows, holds briefly and rises 25 units. RemoveLabel then unregisters it, hides it and returns
 * it to the pool. Because each call uses its own label, several scores can be on screen at once.
 * The caller sets the four public properties before each Execute.
 */
using UnityEngine;

public class ScoreOverActorCommand : Command.ICommand 
{
	private const int SCALE = 30;

	[IoC.Inject]
	public PopUpTextModel model { private get; set; }

	[IoC.Inject]
	public LanguageModel languageModel { private get; set; }

	[IoC.Inject]
	public AtlasModel atlasModel { private get; set; }

	[IoC.Inject]
	public ScoreModel scoreModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	public int scoreAmount { private get; set; }
	public Vector3 objectPosition { private get; set; }
	public bool displayAtPosition { private get; set; }
	public bool multiplier { private get; set; }

	public void Execute()
	{
		DisplayLabel();
	}

	private void DisplayLabel()
	{
		InGamePopUpLabel inGamePopUpLabel = model.RemovePopUpLabelAt(0);
		float pixelSize = atlasModel.graphicsReferenceAtlas.pixelSize;
		
		PopUpTextColor textColor;

		// Negative scores are red. Other scores are green when no multiplier power-up is in use
		// and white when one is.
		int score = scoreModel.GetScoreEnumeratorValue(scoreAmount, multiplier);
		if (score < 0)
		{
			textColor = PopUpTextColor.Red;
		}
		else if (powerUpModel.multiplier == PowerUpInUse.NotInUse)
		{
			textColor = PopUpTextColor.Green;
		}
		else
		{
			textColor = PopUpTextColor.White;
		}

		// When displayAtPosition is false, the label is shifted by 1.3 on z.
		float zOffset = displayAtPosition ? 0 : 1.3f;

		inGamePopUpLabel.SetPosition(objectPosition, zOffset, true);
		inGamePopUpLabel.SetActive(true);
		inGamePopUpLabel.SetFont(languageModel.numberFont);
		inGamePopUpLabel.SetScale(0.1f, pixelSize);
		inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
		inGamePopUpLabel.SetColor(textColor);

		AnimateScoreText(inGamePopUpLabel);

		inGamePopUpLabel.text = score.ToString();

		model.AddLabel(inGamePopUpLabel, PopUpTextType.Score);
	}

	private void AnimateScoreText(InGamePopUpLabel inGamePopUpLabel)
	{
		GameObject panel = inGamePopUpLabel.label.gameObject;

		if (panel != null)
		{
			// Grows from 30 to 35 divided by the atlas pixel size in 0.05 s (pixelSize 1 gives
			// 35). The next tween has the same target, so it only holds for 0.2 s.
			float endScaleSize = 35 / atlasModel.graphicsReferenceAtlas.pixelSize;

			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);
			Vector3 endScale = new Vector3(endScaleSize, endScaleSize, endScaleSize);

			panel.transform.localScale = startScale;
			
			TweenScale.Begin(panel, 0.05f, endScale).onFinished = (tween) =>
			{
				TweenScale.Begin(panel, 0.2f, endScale).onFinished = (tween2) =>
				{
					MoveScoreTextUp(panel, inGamePopUpLabel);
				};
			};
		}
	}

	private void MoveScoreTextUp(GameObject panel, InGamePopUpLabel inGamePopUpLabel)
	{
		Vector3 startScoreTextPosition = panel.transform.localPosition;
		// Rises 25 units from wherever the label stands after the hold, over 0.6 s with ease-in.
		Vector3 endScoreTextPosition = new Vector3(startScoreTextPosition.x, startScoreTextPosition.y + 25, startScoreTextPosition.z);

		TweenPosition moveTween = TweenPosition.Begin(panel, 0.6f, endScoreTextPosition);
		moveTween.method = UITweener.Method.EaseIn;
		moveTween.onFinished = (tweener) =>
		{
			RemoveLabel(inGamePopUpLabel);
		};
	}

	private void RemoveLabel(InGamePopUpLabel inGamePopUpLabel)
	{
		model.RemoveLabel(inGamePopUpLabel, PopUpTextType.Score);
		inGamePopUpLabel.SetActive(false);
		model.AddPopUpLabel(inGamePopUpLabel);
	}
}
