/*
 * Shows a high-score pop-up the first time in a session that the score reaches the best score
 * outside the tutorial. It pauses the game music, then resumes the right track after a delay.
 */
using UnityEngine;
using System.Collections;
using IoC;

public class HighScoreScreenPresentation : IInitialize
{
	
	[Inject]
	public ScoreModel scoreModel {private get;set;}
	
	[Inject]
	public TutorialModel tutorialModel {private get;set;}
	
	[Inject]
	public PowerUpModel powerUpModel {private get; set;}
	
	public GameObject highScoreHolder{private get;set;}
	
	private bool highScoreDisplayedInSession;
	
	public HighScoreScreenPresentation()
	{
		
	}
	
	public void OnInject()
	{
		Listeners();
		// This flag is only reset here, so the pop-up appears at most once per injected instance.
		highScoreDisplayedInSession = false;
	}
	
	private void Listeners()
	{
		Messenger.AddListener<int>(GlobalMessages.SCORE_UPDATE, ScoreUpdate);
	}
	
	private void ScoreUpdate(int score)
	{
		// Reads the score from the model rather than from the broadcast value, and equalling the
		// best score already counts.
		if (scoreModel.score >= scoreModel.bestScore && 
			!tutorialModel.playTutorial && 
			!highScoreDisplayedInSession) {

			highScoreDisplayedInSession = true;
			PopUpData popUpData;
			popUpData = new PopUpData();
			popUpData.popUp = highScoreHolder;
			popUpData.length = 2.4f;
			popUpData.audioType = AudioType.HighScore;
			
			Messenger.Broadcast<PopUpData>(GlobalMessages.DISPLAY_POP_UP, popUpData);		
			
			PauseMusic();	
		}
	}
	
	private void PauseMusic()
	{
		Messenger.Broadcast(GlobalMessages.PAUSE_GAME_MUSIC);
		Coroutiner.StartCoroutine(PlayMusic());
	}
	
	private IEnumerator PlayMusic()
	{
		// Waits 2.5 seconds, slightly longer than the pop-up's 2.4-second length, before music
		// resumes.
		yield return new WaitForSeconds(2.5f);

        // A coinArea of zero selects the coin-rush track; any other value selects the normal game
        // music.
        if (powerUpModel.coinArea == 0)
        {
        	Messenger.Broadcast(GlobalMessages.PLAY_COIN_RUSH_MUSIC);	
        }
        else
        {
        	Messenger.Broadcast(GlobalMessages.PLAY_GAME_MUSIC);	
        }
			
	}
				
}
