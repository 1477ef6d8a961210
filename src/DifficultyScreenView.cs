/*
 * Keeps the difficulty banner hidden until INCREASE_DIFFICULTY is broadcast. It then asks the
 * pop-up system to show the banner for 2.4 s with the difficulty banner sound.
 */
using UnityEngine;
using IoC;

public class DifficultyScreenView : MonoBehaviour
{
	#region injections
	
	[Inject]
	public AreaModel areaModel { private get; set; }
	
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
		
	#endregion

	#region Unity editor parameters
	
	public GameObject difficultyHolder;
	
	#endregion
	
	#region Mono methods
	
	public void Start()
	{
		MonoInjection.Inject(this);
		
		// Hidden at start so the banner appears only through the pop-up.
		difficultyHolder.SetActive(false);
		
		Listeners();
	}
	
	#endregion
	
	#region Listeners 
	
	private void Listeners()
	{
		Messenger.AddListener("INCREASE_DIFFICULTY", DisplayDifficultyHolder);
	}
	
	#endregion
	
	#region Difficulty
	
	private void DisplayDifficultyHolder()
	{
		var popUp = new PopUpData();

		popUp.popUp = difficultyHolder;
		popUp.length = 2.4f;
		popUp.audioType = AudioType.DifficultyBanner;

		Messenger.Broadcast("DISPLAY_POP_UP" , popUp);
	}
	
	#endregion
}
