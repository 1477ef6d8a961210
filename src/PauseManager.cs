/*
 * Pauses and resumes the game by setting Time.timeScale and the GameStateModel state in response
 * to Messenger events. A pause is ignored once the game is finished, and a resume is applied only
 * from Paused or Intro. When the application resumes during play, it broadcasts PAUSE_GAME and
 * then either the game-screen pause on Google Android builds or a countdown everywhere else.
 */
using UnityEngine;

public class PauseManager : IoC.IInitialize
{		
	[IoC.Inject]
	public GameStateModel model { private get; set; }

	public void OnInject()
	{	
		Messenger.AddListener("APPLICATION_PAUSE_RESUME", ApplicationResume);
		Messenger.AddListener("PAUSE_GAME", PauseGame);
		// A game-over hit also pauses; the overload drops the reason.
		Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", PauseGame);
		Messenger.AddListener("RESUME_GAME", ResumeGame);
		Messenger.AddListener("GO_TO_MENU_SCENE", ResumeGame);
		Messenger.AddListener("GO_TO_GAME_LOADING_SCENE", ResumeGame);
	}

	private void ApplicationResume()
	{	
		// Already paused or finished: nothing is broadcast, so coming back from the background
		// doesn't pause again or restart the countdown.
		if(model.state == GameState.Paused || model.state == GameState.Finished)
		{
			return;
		}

		Messenger.Broadcast("PAUSE_GAME");

		if(Application.platform == RuntimePlatform.Android && BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Google)
		{
			Messenger.Broadcast("GAMESCREEN_PAUSE");
		}
		else
		{
			Messenger.Broadcast("START_COUNTDOWN");
		}
	}

	private void PauseGame(GameOverReason gameOverReason)
	{
		PauseGame();
	}
	
	private void PauseGame()
	{
		if(model.state == GameState.Finished)
		{
			return;
		}

		Messenger.Broadcast("PAUSE_GAME_MUSIC");
		// Ends any touch in progress, which makes the line and cursor listeners clear their
		// drawings.
		Messenger.Broadcast("TOUCH_ENDED");
		
		// With timeScale at 0, Time.time stops advancing, so projectile motion based on it freezes
		// until resume.
		Time.timeScale = 0;
		model.state = GameState.Paused;
	}

	private void ResumeGame()
	{
		// Any other state, such as Running or Finished, leaves timeScale and the music untouched.
		if(model.state != GameState.Paused && model.state != GameState.Intro)
		{
			return;
		}

		Time.timeScale = 1;
		Messenger.Broadcast("PLAY_GAME_MUSIC");
		model.state = GameState.Running;
	}
}
