/*
 * Places the player character in the generated area. It reuses the instance held in PlayerModel,
 * or instantiates the prefab if there is none. It then sets the intro position, parents the player
 * under the area output object and broadcasts the shoot animation and a cutlass-on-body message.
 */
using UnityEngine;
using IoC;
using Command;

public class AddPlayerInGameCommand : ICommand 
{
	[Inject]
	public PlayerModel model{ private get; set;}

	[Inject]
	public IGenerateAreaModel generateAreaModel{ private get; set;}

	public void Execute()
	{
		if(model.playerInGame == null)
		{
			model.playerInGame = (GameObject)GameObject.Instantiate(model.playerPrefab);
		}

		model.playerInGame.SetActive(true);
		model.playerTransform.position = new Vector3(model.xpos, model.ypos, model.introZpos);
		// The 180° x and z rotation matches the flipped orientation that RotatePlayerCommand
		// reapplies after each LookAt.
		model.playerTransform.eulerAngles = new Vector3(180f, 0f, 180f);
		model.playerTransform.parent = generateAreaModel.areaOutputObject.transform;
		Messenger.Broadcast(MessengerEvents.PLAYER_ANIMATION, PlayerAnimation.GameShoot);
		Messenger.Broadcast(MessengerEvents.CUTLASS_BODY, model.playerInGame);

	}
}
