/*
 * Advances the tutorial step by one, then broadcasts FINISH_TUTORIAL_AREA.
 */
using UnityEngine;
using IoC;

public class TutorialStepCompleteCommand : Command.ICommand
{
	[Inject]
	public TutorialModel tutorialModel { private get; set; }	
	
	public void Execute ()
	{
		tutorialModel.tutorialStep++;
		Messenger.Broadcast("FINISH_TUTORIAL_AREA");
	}
}
