/*
 * Shows a random tip, then loads the scene chosen in the editor once Unity reports it fully
 * streamed. The coroutine is started through Coroutiner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameLoadingScreenView : MonoBehaviour
{
	#region Unity editor parameters

	public SceneToLoad sceneToLoad;
	public List< GameObject > tips;

	#endregion
	
	#region Private fields

	private UILabel tip;

	#endregion
	
	#region Mono methods
	
	public void Start()
	{
		SetTipBar();
		
		Coroutiner.StartCoroutine(StartLoading());
	}
	
	private IEnumerator StartLoading()
	{
		// Waits half a second before the first progress check.
		yield return new WaitForSeconds(0.5f);
		
		var scene = Scene();
		var loadingPercentage = Application.GetStreamProgressForLevel( scene );
		
		// Waits frame by frame until the level is fully streamed, then loads it.
		while( loadingPercentage < 1.0f )
		{
			yield return null;
			loadingPercentage = Application.GetStreamProgressForLevel( scene );
		}
		
		Application.LoadLevel( scene );
	}
	
	private void SetTipBar()
	{
		if( this.tips != null && this.tips.Count > 0)
		{
			// The upper bound is exclusive for ints, so any index from 0 to Count - 1 can be
			// drawn.
			var tipIndex = Random.Range( 0 , tips.Count );

			var tip = tips[ tipIndex ];
			tip.SetActive(true);
		}
	}
	
	#endregion
	
	#region Utility
	
	private string Scene()
	{
		switch( sceneToLoad )
		{
			case SceneToLoad.GameScene:
				return "GameScene";
				
			case SceneToLoad.MenuScene:
				return "MenuScene";
			
			// Any other SceneToLoad value yields an empty scene name.
			default:
				return string.Empty;
		}
	}
	
	#endregion
}
