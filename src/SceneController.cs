/*
 * Maps each scene-change event to a SceneFactory call that names the target scene and window. Game
 * and menu transitions also drive the analytics timed event for session length.
 */
using UnityEngine;
using IoC;

public class SceneController : IInitialize
{
	[Inject]
	public SceneFactory sceneFactory { private get; set; }
	
	[Inject]
	public IAnalytics analytics { private get; set; }
	
	public void OnInject ()
	{
		Messenger.AddListener ("GO_TO_GAME_SCENE",  		   	new Callback(GoToGameScene));
		Messenger.AddListener ("GO_TO_GAME_LOADING_SCENE", 	 	new Callback(GoToGameLoadingScene));
		Messenger.AddListener ("GO_TO_MENU_SCENE",      	   	new Callback(GoToMenuScene));
		Messenger.AddListener ("GO_TO_MENU_SCENE_POWER_UP_WINDOW", new Callback(GoToMenuScenePowerUpWindow));
		Messenger.AddListener ("GO_TO_TITLE_SCENE",		    	new Callback(GoToTitleScene));
		Messenger.AddListener ("GO_TO_INTRO_SCENE", 			new Callback(GoToIntroScene));
	}
	
	private void GoToGameScene ()
	{
		sceneFactory.ChangeScene (GameScenes.Game, SceneWindow.Default);
		
		// The timed event is ended before it is logged again, so any timing still open from the
		// previous run is closed first.
		analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
		analytics.LogTimedEventWihParams("SESSION_LENGTH_WITHOUT_DIEING");
	}
	
	private void GoToGameLoadingScene ()
	{
		sceneFactory.ChangeScene (GameScenes.GameLoading, SceneWindow.Default);
	}
	
	private void GoToMenuScene ()
	{
		sceneFactory.ChangeScene (GameScenes.MainMenu, SceneWindow.Default);
		
		// Leaving for the menu closes the timed event and doesn't log a new one.
		analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
	}
	
	private void GoToMenuScenePowerUpWindow ()
	{
		// Loads the same main menu scene as GoToMenuScene but opens it on the power-ups window.
		sceneFactory.ChangeScene (GameScenes.MainMenu, SceneWindow.PowerUps);
		
		analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
	}
	
	private void GoToTitleScene ()
	{
		sceneFactory.ChangeScene (GameScenes.Title, SceneWindow.Default);
	}
		
	private void GoToIntroScene ()
	{
		sceneFactory.ChangeScene (GameScenes.Intro, SceneWindow.Default);
	}
}
