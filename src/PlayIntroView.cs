/*
 * Plays the intro animation fitted to the screen width. It broadcasts GO_TO_MENU_SCENE when the
 * movie raises EndMovie or, on Android, when the back key is pressed.
 */
using UnityEngine;

public class PlayIntroView : LWFObject
{
	private const string INTRO_DIR = "Intro/";

	private const string INTRO_MOVIE = "Tiki Monkeys_ Intro Animatic_FINAL_V3";

	public void Start()
	{
		Time.timeScale = 1f;
		Load(INTRO_DIR + INTRO_MOVIE, INTRO_DIR, string.Empty);
		AddEventHandler("EndMovie", delegate
		{
			Debug.Log("[EVENT] EndMovie");
			Messenger.Broadcast("GO_TO_MENU_SCENE");
		});
		FitForWidth(Screen.width);
	}

	public override void Update()
	{
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			Messenger.Broadcast("GO_TO_MENU_SCENE");
		}
		base.Update();
	}
}
