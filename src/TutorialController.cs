/*
 * Runs the tutorial as a sequence of steps tied to area generation. If playTutorial is set at
 * injection, it binds the step-complete and finger-pointer events and prepares the command for the
 * current step. Each GENERATE_NEW_AREA after the first then runs that command at end of frame.
 * TUTORIAL_STEP_COMPLETE advances the step and either prepares the next command or ends the
 * tutorial once the step reaches the number of tutorial areas. Ending resets score, coins and area
 * progress and unbinds the step listeners.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IoC;

public class TutorialController : IInitialize
{
	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }
	
	[Inject]
	public TutorialModel tutorialModel { private get; set; }
	
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
	
	[Inject]
	public AreaModel areaModel { private get; set; }
	
	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	[Inject]
	public CoinsModel coinsModel { private get; set; }
    
    [Inject]
    public IAnalytics analytics { private get; set; }
	
	Command.ICommand	  tutorialStepCompleteCommand;
	
	Command.ICommand	  tutorialStepCommand;

	TutorialFingerPointerTapCommand tutorialFingerPointerTapCommand;
	TutorialFingerPointerSwipeCommand tutorialFingerPointerSwipeCommand;
	TutorialFingerPointerDoubleSwipeCommand tutorialFingerPointerDoubleSwipeCommand;
	
	/// <summary>
	/// Counts GENERATE_NEW_AREA broadcasts. Only counts above 1 run a step, so the first area
	/// generated runs none.
	/// </summary>
	int generatorCount;
	
	public void OnInject()
	{
		BuildCommands ();
		
		// The flag is read only here. Changing it later doesn't bind the tutorial listeners on
		// this instance.
		if(tutorialModel.playTutorial)
		{
			SetUpNextTutorialStep();
			Messenger.AddListener("GENERATE_NEW_AREA", new Callback(StartNextTutorialStep));
		}
	}
	
	private void BuildCommands ()
	{
		// PLAY_TUTORIAL is bound in every case, unlike the listeners below, which exist only while
		// the tutorial plays.
		Command.ICommand playTutorialCommand = commandFactory.Build<PlayTutorialCommand>();
		Messenger.AddListener("PLAY_TUTORIAL", new Callback(playTutorialCommand.Execute));
		
		if(tutorialModel.playTutorial)
		{
			tutorialStepCompleteCommand = commandFactory.Build<TutorialStepCompleteCommand>();
			Messenger.AddListener("TUTORIAL_STEP_COMPLETE", new Callback(TutorialStepComplete));	
			
			//NGUI CODE
			tutorialFingerPointerTapCommand = commandFactory.Build<TutorialFingerPointerTapCommand>();
			Messenger.AddListener<Vector3>("FINGER_POINTER_TAP", new Callback<Vector3>(TutorialFingerPointerTap));
			
			tutorialFingerPointerSwipeCommand = commandFactory.Build<TutorialFingerPointerSwipeCommand>();
			Messenger.AddListener<Vector3, Vector3>("FINGER_POINTER_SWIPE", new Callback<Vector3, Vector3>(TutorialFingerPointerSwipe));
		
			tutorialFingerPointerDoubleSwipeCommand = commandFactory.Build<TutorialFingerPointerDoubleSwipeCommand>();
			Messenger.AddListener<Vector3, Vector3, Vector3>("FINGER_POINTER_DOUBLE_SWIPE", new Callback<Vector3, Vector3, Vector3>(TutorialFingerPointerDoubleSwipe));
			
			// This command is held only by its listener; there is no field for it.
			Command.ICommand hideFingerPointerCommand = commandFactory.Build<TutorialHideFingerPointerCommand>();
			Messenger.AddListener("HIDE_FINGER_POINTER", new Callback(hideFingerPointerCommand.Execute));
		}
	}
	
	/// <summary>
	/// Each pointer handler copies the broadcast positions into its reused command just before
	/// Execute.
	/// </summary>
	private void TutorialFingerPointerTap(Vector3 startPos)
	{
		tutorialFingerPointerTapCommand.startPos = startPos;
		tutorialFingerPointerTapCommand.Execute();
	}
	
	private void TutorialFingerPointerSwipe(Vector3 startPos, Vector3 endPos)
	{
		tutorialFingerPointerSwipeCommand.startPos = startPos;
		tutorialFingerPointerSwipeCommand.endPos = endPos;
		tutorialFingerPointerSwipeCommand.Execute();
	}
	
	private void TutorialFingerPointerDoubleSwipe(Vector3 startPos, Vector3 middlePos, Vector3 endPos)
	{
		tutorialFingerPointerDoubleSwipeCommand.startPos = startPos;
		tutorialFingerPointerDoubleSwipeCommand.middlePos = middlePos;
		tutorialFingerPointerDoubleSwipeCommand.endPos = endPos;
		tutorialFingerPointerDoubleSwipeCommand.Execute();
	}
	
	private void TutorialStepComplete ()
	{	
		// The step is incremented first, so the check below sees the new value. For example, with
		// 12 tutorial areas, completing step 11 makes it 12 and ends the tutorial.
		tutorialStepCompleteCommand.Execute();
		
		// If tutorial gets triggered before last step can be completed tutorialStep can be silently
		// incremented so forced step end when count matches areaCount;
        if (tutorialModel.tutorialStep >= generateAreaModel.tutorialAreas.Count)
        {
            EndTutorial();
        }
        else
        {
            //On the next map generator that gets created proceed with next tutorial step.
            SetUpNextTutorialStep();
        }
	}
	
	private void SetUpNextTutorialStep()
	{
		// Steps 0 to 11 each build one command. Any other value matches no case and leaves
		// tutorialStepCommand unchanged.
		switch (tutorialModel.tutorialStep)
		{
			case 0:
				tutorialStepCommand = commandFactory.Build<TutorialStepOneCommand>();
			break;
			
		    case 1:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepTwoCommand>();
		    break;
		    
		    case 2:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepThreeCommand>();
		    break;
		   
		    case 3:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepFourCommand>();
		    break;
		    
		    case 4:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepFiveCommand>();
		    break;
		    
		    case 5:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepSixCommand>();
		    break;
		    
		    case 6:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepSevenCommand>();
		    break;
		   
		    case 7:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepEightCommand>();
		    break;
		    
		    case 8:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepNineCommand>();
		    break;
		    
		    case 9:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepTenCommand>();
		    break;
		    
		    case 10:
		    	tutorialStepCommand = commandFactory.Build<TutorialStepElevenCommand>();
		    break;
		    
		    case 11:// we give the signal to End Tutorial at the frame where tutorialStep becomes 12, i.e. 12 is the last possible
		    	tutorialStepCommand = commandFactory.Build<TutorialStepTwelveCommand>();
		    break;
		}
	}
	
	private void StartNextTutorialStep()
	{
		generatorCount++;
		
		if (generatorCount > 1)
		{
			// The step runs at the end of the current frame rather than inside the broadcast.
			Coroutiner.StartCoroutine(CheckAtEndOfFrame());
		}
	}
	
	IEnumerator CheckAtEndOfFrame()
	{
		yield return new WaitForEndOfFrame();
		
		// tutorialStepCommand is null after DestroyCommands, so a check that was already pending
		// does nothing.
		if (tutorialStepCommand != null) tutorialStepCommand.Execute();
	}
	
	private void EndTutorial()
	{
		// Ending is deferred to end of frame, so the TUTORIAL_STEP_COMPLETE listener isn't removed
		// while the broadcast that called it is still running.
		Coroutiner.StartCoroutine(TutorialHasEnded());
	}
	
	private IEnumerator TutorialHasEnded()
	{
		yield return new WaitForEndOfFrame();
		
		analytics.LogEvent("TUTORIAL_COMPLETE");
	
		//Need to reset score and coins from tutorial
		scoreModel.ResetScore();
		coinsModel.ResetCoins();
		
		//Need to be set to 1 so next generator can be created
		areaModel.areasComplete = 1;
		
		// This is cleared before TUTORIAL_COMPLETED is broadcast, so listeners already see the
		// tutorial as off.
		tutorialModel.playTutorial = false;
		
		DestroyCommands();
		
		Messenger.Broadcast("TUTORIAL_COMPLETED");
	}
	
	private void DestroyCommands()
	{
		if(Messenger.eventTable.ContainsKey("TUTORIAL_STEP_COMPLETE"))
		{
			// A new Callback over the same instance method compares equal to the one that was
			// added, so this removes the original delegate.
			Messenger.RemoveListener("TUTORIAL_STEP_COMPLETE", new Callback(TutorialStepComplete));
		}
		tutorialStepCompleteCommand = null;
		
		//destory commands which have Tick update as this otherwise results in null object reference exceptions. 
		tutorialStepCommand = null;		
		Messenger.RemoveListener("GENERATE_NEW_AREA", new Callback(StartNextTutorialStep));
	}

}
