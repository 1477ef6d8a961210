/*
 * Loads the selected character prefab and instantiates the selected cutlass and the hammer as
 * inactive objects stored on PlayerModel. It then builds a new inactive player instance and
 * broadcasts PLAYER_CREATED. One cutlass instance fills both the current and in-game cutlass
 * slots, so UpdateCutlassCommand can switch back to it without reloading.
 */
using UnityEngine;
using IoC;
using Command;

public class CreatePlayerCommand : ICommand 
{
	[Inject]
	public PlayerModel playerModel{ private get; set;}

	[Inject]
	public PlayerCutlassModel playerCutlassModel{ private get; set;}

	public void Execute()
	{
		playerModel.playerPrefab = (GameObject)Resources.Load(playerModel.playerCharacter.resource);

		GameObject cutlassPrefab = (GameObject)Resources.Load(playerModel.playerCutlass.resource);
		GameObject cutlassInstance = (GameObject)GameObject.Instantiate(cutlassPrefab);

		playerModel.playerCurrentCutlass = cutlassInstance;
		playerModel.playerInGameCutlass = cutlassInstance;
		playerModel.playerCurrentCutlass.SetActive(false);

		PlayerCutlass hammer = playerCutlassModel.GetPlayerCutlass(PlayerCutlassType.Hammer);
		GameObject cutlassPrefabHammer = (GameObject)Resources.Load(hammer.resource);
		playerModel.playerInGameHammer = (GameObject)GameObject.Instantiate(cutlassPrefabHammer);
		playerModel.playerInGameHammer.SetActive(false);

		DisplayPlayer();

		Messenger.Broadcast(MessengerEvents.PLAYER_CREATED);
	}

	private void DisplayPlayer()
	{
		if(playerModel.playerInGame != null)
		{
			// When an earlier player exists under a parent, the parent's first child is destroyed
			// before the new player is instantiated.
			Transform parent = playerModel.playerInGame.transform.parent;
			if(parent != null)
			{
				Transform child = parent.GetChild(0);
				if(child != null)
				{
					GameObject.Destroy(child.gameObject);
				}
			}
		}
		
		GameObject player = (GameObject)GameObject.Instantiate(playerModel.playerPrefab);
		player.transform.localPosition = Vector3.zero;
		player.transform.localScale = Vector3.one;
		// Left inactive here; AddPlayerInGameCommand activates and positions it.
		player.SetActive(false);

		playerModel.playerInGame = player;
	}
}
