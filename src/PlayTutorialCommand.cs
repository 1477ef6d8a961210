/*
 * Sets the playTutorial flag that TutorialController reads when injected, then asks for the intro
 * scene.
 */
using UnityEngine;
using IoC;

public class PlayTutorialCommand : Command.ICommand
{
	[Inject]
	public TutorialModel tutorialModel { private get; set; }	
	
	public void Execute ()
	{
		Debug.Log("PlayTutorialCommand");
		tutorialModel.playTutorial = true;
		Messenger.Broadcast("GO_TO_INTRO_SCENE");
	}
}
