/*
 * Holds the tutorial step and pointer object. playTutorial reads and writes straight through to
 * the injected permanent data service, so that service must be injected before it is used.
 */
using UnityEngine;
using IoC;

public class TutorialModel
{
	public int tutorialStep = 0;
	public GameObject pointer = null;
	
	[Inject]
	public IPermanentDataService permanentDataService { private get;set; }
	
	
	public bool playTutorial
	{
		get {
			return permanentDataService.playTutorial;
		}
		set {
			permanentDataService.playTutorial = value;
		}	
		
	}	
			
	public TutorialModel()
	{
	}
}
