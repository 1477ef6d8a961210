/*
 * Injects its presentation at Start and hands it the scene object that holds the high-score
 * display.
 */
using UnityEngine;

public class HighScoreScreenView : MonoBehaviour
{
	public GameObject highScoreHolder;

	[IoC.Inject]
	public HighScoreScreenPresentation presentation { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		presentation.highScoreHolder = highScoreHolder;
	}
}
