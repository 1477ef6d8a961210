/*
 * Two seconds after being run, raises the difficulty by one and broadcasts INCREASE_DIFFICULTY;
 * overlapping runs each add one.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Command;

public class IncreaseDifficultyCommand : ICommand 
{
	[Inject]
	public DifficultyModel difficultyModel { private get; set; }
	
	public void Execute()
	{
		Coroutiner.StartCoroutine(IncreaseDifficulty());
	}
	
	private IEnumerator IncreaseDifficulty()
	{
		yield return new WaitForSeconds(2);
		
		difficultyModel.difficulty += 1;
		Messenger.Broadcast("INCREASE_DIFFICULTY");
	}
}
