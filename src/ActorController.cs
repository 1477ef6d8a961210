/*
 * Connects message-bus events to actor commands. OnInject builds each command once through the
 * injected factory and registers one Messenger listener per event name. Each handler copies the
 * event arguments onto its shared command instance and then calls Execute, so one command object
 * serves every event of its kind and keeps the last inputs between calls. The two events without
 * arguments, REMOVE_ALL_ACTORS and PROJECTILE_HIT_ALL_ACTORS, are bound straight to their
 * commands' Execute.
 */
using IoC;
using UnityEngine;

public class ActorController : IInitialize {

	CreateActorCommand createActorCommand;
	AddActorCommand addActorCommand;
	ActorTouchedCommand actorTouchedCommand;
	ActorHitByProjectileCommand actorHitByProjectileCommand;
	ActorsHitByExplodingHitCommand actorsHitByExplodingHitCommand;
	RemoveEnemiesCommand removeEnemiesCommand;
	RemoveAllPreviousActorsCommand removeAllPreviousActorsCommand;
	ActorTypeDestroyedCommand actorTypeDestroyedCommand;
	AreaSkipRemoveAllActorsCommand areaSkipRemoveAllActorsCommand;

	/// <summary>
	/// BuildCommands reads this factory, so it must be set before OnInject runs.
	/// </summary>
	[Inject]
	public Command.ICommandFactory commandFactory{
		private get;
		set;
	}

	public void OnInject ()
	{
		BuildCommands();
	}

	/// <summary>
	/// Each command is built before its listener is added, because the handlers use the fields
	/// these lines fill.
	/// </summary>
	void BuildCommands()
	{
		createActorCommand = commandFactory.Build<CreateActorCommand>();
		Messenger.AddListener<ActorData>("CREATE_ACTOR",CreateActor);

		addActorCommand = commandFactory.Build<AddActorCommand>();
		Messenger.AddListener<ActorLevelData>("ADD_ACTOR",AddActor);

		actorTouchedCommand = commandFactory.Build<ActorTouchedCommand>();
		Messenger.AddListener<GameObject, Vector3>("TOUCHED",ActorTouched);

		actorHitByProjectileCommand = commandFactory.Build<ActorHitByProjectileCommand>();
		Messenger.AddListener<GameObject>("PROJECTILE_HIT",ProjectileHitActor);

		actorsHitByExplodingHitCommand = commandFactory.Build<ActorsHitByExplodingHitCommand>();
		Messenger.AddListener<Vector3>("BOMB_PROJECTILE_HIT",ExplodingHit);

		removeEnemiesCommand = commandFactory.Build<RemoveEnemiesCommand>();
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA",RemoveEnemies);

		removeAllPreviousActorsCommand = commandFactory.Build<RemoveAllPreviousActorsCommand>();
		Messenger.AddListener("REMOVE_ALL_ACTORS",removeAllPreviousActorsCommand.Execute);

		actorTypeDestroyedCommand = commandFactory.Build<ActorTypeDestroyedCommand>();
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED",ActorTypeDestroyed);

		areaSkipRemoveAllActorsCommand = commandFactory.Build<AreaSkipRemoveAllActorsCommand>();
		Messenger.AddListener("PROJECTILE_HIT_ALL_ACTORS",areaSkipRemoveAllActorsCommand.Execute);
	}

	/// <summary>
	/// Every handler below follows the same order: set the inputs first, then Execute, because
	/// Execute reads the properties that were just set.
	/// </summary>
	void CreateActor(ActorData actorData)
	{
		createActorCommand.actorData = actorData;
		createActorCommand.Execute();
	}

	void AddActor(ActorLevelData actorLevelData)
	{
		addActorCommand.actorLevelData = actorLevelData;
		addActorCommand.Execute();
	}

	void ActorTouched(GameObject actorObj, Vector3 hitPoint)
	{
		actorTouchedCommand.actorObj = actorObj;
		actorTouchedCommand.hitPoint = hitPoint;
		actorTouchedCommand.Execute();
	}

	void ProjectileHitActor(GameObject actorObj)
	{
		actorHitByProjectileCommand.actorObj = actorObj;
		actorHitByProjectileCommand.Execute();
	}

	void ExplodingHit(Vector3 position)
	{
		actorsHitByExplodingHitCommand.position = position;
		actorsHitByExplodingHitCommand.Execute();
	}

	void RemoveEnemies(AllowDropCoins allowDropCoins)
	{
		// Only AllowDropCoins.TRUE gives true; any other value, including FALSE, turns coin drops
		// off for this cleanup.
		bool dropCoins = (allowDropCoins == AllowDropCoins.TRUE) ? true : false;
		removeEnemiesCommand.allowDropCoins = dropCoins;
		removeEnemiesCommand.Execute();
	}

	void ActorTypeDestroyed(ActorType actorType)
	{
		actorTypeDestroyedCommand.actorType = actorType;
		actorTypeDestroyedCommand.Execute();
	}
}
