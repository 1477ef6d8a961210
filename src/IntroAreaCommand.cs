/*
 * Starts the game intro animation and countdown, then after two seconds broadcasts
 * FINISH_INTRO_AREA, which forces the area to complete.
 */
using Command;
using IoC;
using System.Collections;
using UnityEngine;

public class IntroAreaCommand : ICommand{
	
	public void Execute ()
	{
		Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameStart);
		Messenger.Broadcast("START_GAME_COUNTDOWN");
		Coroutiner.StartCoroutine(CompleteArea());
	}

	IEnumerator CompleteArea()
	{
		yield return new WaitForSeconds(2);
		Messenger.Broadcast("FINISH_INTRO_AREA");
	}
}
