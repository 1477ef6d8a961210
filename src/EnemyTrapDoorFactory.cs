/*
 * Creates a pooled trap door at the given parent and local position and gives it everything it
 * needs before Init. That includes the shared models and tile grid, its projectile type, the full
 * ActorData, the current siege area, and the trap-door actor list from the actor model.
 */
using UnityEngine;

public class EnemyTrapDoorFactory : IActorFactory
{
	[IoC.Inject]
	public AreaModel areaModel { private get; set; }

	[IoC.Inject]
	public ActorModel actorModel { private get; set; }

	[IoC.Inject]
	public TileGridModel tileGridModel { private get; set; }

	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }

	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }

	private ActorData actorData;
	public IActor Create(ActorData actorData)
	{
		GameObject enemyTrapDoor = ObjectPoolModel.instance.GetObjectForType("EnemyTrapDoor", false);
		enemyTrapDoor.transform.parent = actorData.parent;
		enemyTrapDoor.transform.localPosition = actorData.position;
		EnemyTrapDoor trapDoor = enemyTrapDoor.GetComponent<EnemyTrapDoor>();
		trapDoor.difficultyModel = difficultyModel;
		trapDoor.tutorialModel = tutorialModel;
		trapDoor.actorType = actorData.actorType;
		trapDoor.tileGridModel = tileGridModel;
		trapDoor.dropCoin = true;
		trapDoor.enemyProjectileType = actorData.projectile;
		trapDoor.coinOffset = Vector3.zero;
		trapDoor.actorData = actorData;
		trapDoor.objectPoolName = "EnemyTrapDoor";
		// siegeArea is taken from the area model as it stands when this door is created.
		trapDoor.siegeArea = areaModel.siegeArea;
		trapDoor.siegeList = actorModel.GetSiegeAreaTrapDoorActors();
		trapDoor.Init();
		return trapDoor;
	}

}
