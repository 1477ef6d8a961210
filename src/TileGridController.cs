/*
 * Routes six tile-grid events to TileGridModel, passing each broadcast GameObject straight
 * through. Four events add objects in different ways: at their own place, at a random position,
 * the exit switch, or with the exit-switch-destroy variant. One event removes an object. One moves
 * an object to a random position.
 */
using UnityEngine;
using IoC;

public class TileGridController : IInitialize
{	
	[Inject]
	public TileGridModel model { private get; set; }
	
	public void OnInject()
	{
		Messenger.AddListener<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID", new Callback<GameObject>(AddGameObjetToTileGrid));
		Messenger.AddListener<GameObject>("ADD_TO_RANDOM_POSITION", new Callback<GameObject>(AddItemToRandomPosition));
		Messenger.AddListener<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH", new Callback<GameObject>(AddItemToGridDestroyExitSwitch));
		Messenger.AddListener<GameObject>("ADD_EXIT_SWITCH", new Callback<GameObject>(AddExitSwitch));
		Messenger.AddListener<GameObject>("REMOVE_GAME_OBJECT_FROM_TILE_GRID", new Callback<GameObject>(RemoveGameObjetFromTileGrid));
		// The handler and model method names differ here: this event calls
		// MoveObjetIntoRandomPosition.
		Messenger.AddListener<GameObject>("REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW", new Callback<GameObject>(RemoveFromPreviousPositionAddToNew));
	}
	
	private void AddGameObjetToTileGrid(GameObject gameObject)
	{
		model.AddItemToGrid(gameObject);	
	}
	
	private void AddItemToRandomPosition(GameObject gameOject)
	{
		model.AddItemToRandomPosition(gameOject);
	}
	
	private void AddItemToGridDestroyExitSwitch(GameObject gameObject)
	{
		model.AddItemToGridDestroyExitSwitch(gameObject);
	}
	
	private void AddExitSwitch(GameObject gameObject)
	{
		model.AddExitSwitchToGrid(gameObject);
	}
	
	private void RemoveGameObjetFromTileGrid(GameObject gameObject)
	{
		model.RemoveItemFromGrid(gameObject);	
	}
	
	private void RemoveFromPreviousPositionAddToNew(GameObject gameObject)
	{
		model.MoveObjetIntoRandomPosition(gameObject);
	}
}
