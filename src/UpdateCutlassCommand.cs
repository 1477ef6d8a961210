/*
 * Points PlayerModel's current cutlass at the object for the requested type, then broadcasts
 * UPDATE_CUTLASS. The hammer and the player's selected cutlass reuse the instances made by
 * CreatePlayerCommand. Any other type loads and instantiates its prefab on every call.
 */
using UnityEngine;
using IoC;
using Command;

public class UpdateCutlassCommand : ICommand 
{
	[Inject]
	public PlayerModel playerModel{ private get; set;}

	[Inject]
	public PlayerCutlassModel playerCutlassModel{ private get; set;}

	public PlayerCutlassType playerCutlassType{ private get; set;}
	public void Execute()
	{

		if(playerCutlassType == PlayerCutlassType.Hammer)
		{
			playerModel.playerCurrentCutlass = playerModel.playerInGameHammer;
		}
		else
		{
			PlayerCutlass cutlass = playerCutlassModel.GetPlayerCutlass(playerCutlassType);
			
			// Compared by type, so switching back to the selected cutlass reuses its existing
			// instance instead of loading a new one.
			if(cutlass.type == playerModel.playerCutlass.type)
			{
				playerModel.playerCurrentCutlass = playerModel.playerInGameCutlass;
			}
			else
			{
				GameObject cutlassPrefab = (GameObject)Resources.Load(cutlass.resource);
				GameObject cutlassInstance = (GameObject)GameObject.Instantiate(cutlassPrefab);
				playerModel.playerCurrentCutlass = cutlassInstance;
			}
		}

		Messenger.Broadcast(MessengerEvents.UPDATE_CUTLASS);
	}
}
