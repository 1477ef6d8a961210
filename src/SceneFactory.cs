/*
 * Changes scene in stages. It saves store data, broadcasts SCENE_CHANGE, and then, in a coroutine
 * after the current frame ends, records the new scene and window in SceneModel, resets the time
 * scale to 1 and loads the matching Unity scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneFactory
{
	[IoC.Inject]
	public IStoreDataService storeDataService { private get; set; }

	public void ChangeScene (GameScenes scene, SceneWindow sceneWindow = SceneWindow.Default) 
	{
		storeDataService.Save();
		Messenger.Broadcast("SCENE_CHANGE");
		Coroutiner.StartCoroutine (Change (scene, sceneWindow));
	}

	private IEnumerator Change(GameScenes scene, SceneWindow sceneWindow)
	{
		yield return new WaitForEndOfFrame();
		SceneModel.currentScene = scene;
		SceneModel.sceneWindow = sceneWindow;
		// Resetting timeScale keeps a paused or slowed game from carrying its speed into the
		// loaded scene.
		Time.timeScale = 1;
		// A GameScenes value with no case still updates SceneModel but loads nothing.
		switch (scene) {
			case GameScenes.Title: {
				Application.LoadLevel("TitleScene");
				break;
			}
			case GameScenes.MainMenu: {
				Application.LoadLevel("MenuLoadingScene");
				break;
			}
			case GameScenes.Game: {
				Application.LoadLevel("GameScene");
				break;
			}
			case GameScenes.GameLoading: {
				Application.LoadLevel("GameLoadingScene");
				break;
			}

			case GameScenes.Intro: {
				Application.LoadLevel("IntroScene");
				break;
			}
		}
	}
}
