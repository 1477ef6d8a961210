/*
 * Sets the game state to Finished whenever END_GAME is broadcast; it starts listening when
 * injected.
 */
using UnityEngine;
using IoC;

public class GameStateController : IInitialize
{	
	[Inject]
	public GameStateModel gameStateModel { private get; set; }
	
	public void OnInject()
	{
		Messenger.AddListener ("END_GAME",    new Callback (EndGame));
	}
	
	private void EndGame ()
	{
		gameStateModel.state = GameState.Finished;
	}
}
