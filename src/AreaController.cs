/*
 * Builds the area commands once through the injected factory and subscribes them to Messenger
 * events, which makes it the routing table for the area life cycle. Most commands are bound
 * straight to Execute. The area-complete, coin-area and store-actor commands are kept in fields
 * because their handlers set inputs before executing. Several events share one command, and
 * END_AREA_MOVEMENT has two listeners.
 */
using IoC;
using UnityEngine;

public class AreaController : IInitialize
{
    /// <summary>
    /// One shared instance, so its createNewArea lock applies to every event routed to it.
    /// </summary>
    AreaCompleteCommand areaComplete;
    Command.ICommand coinAreaCommand;
    StoreAreaActorCommand storeAreaActorCommand;

    [Inject]
    public Command.ICommandFactory commandFactory
    {
        private get;
        set;
    }

    public void OnInject()
    {
        BuildCommands();
    }

    void BuildCommands()
    {
        Command.ICommand generateAreas = commandFactory.Build<GenerateAreasWithIntroCommand>();
        Messenger.AddListener("GENERATE_NEW_AREA", generateAreas.Execute);


        Command.ICommand coinArea = commandFactory.Build<GenerateCoinAreaCommand>();
        Messenger.AddListener("GENERATE_COIN_AREA", coinArea.Execute);
        
        Command.ICommand introArea = commandFactory.Build<IntroAreaCommand>();
        Messenger.AddListener("GENERATE_INTRO_AREA", introArea.Execute);
        
        Command.ICommand positionArea = commandFactory.Build<PositionNewAreaCommand>();
        Messenger.AddListener("POSITION_AREA", positionArea.Execute);
        
        areaComplete = commandFactory.Build<AreaCompleteCommand>();
        // These four events only request a check; AreaCompleteCommand's own conditions decide
        // whether the area ends.
        Messenger.AddListener("ENEMY_PROJECTILE_DESTROYED", AreaComplete);
        Messenger.AddListener("PLAYER_PROJECTILE_HIT", AreaComplete);
        Messenger.AddListener("AREA_KILLS_UPDATED", AreaComplete);
        Messenger.AddListener("CHECK_IF_AREA_COMPLETE", AreaComplete);
        // The intro finish forces completion in the same way as the coin and tutorial finishes
        // below.
        Messenger.AddListener("FINISH_INTRO_AREA", IntroComplete);
        Messenger.AddListener("FINISH_COIN_AREA", ForceAreaComplete);
        Messenger.AddListener("FINISH_TUTORIAL_AREA", ForceAreaComplete);

        coinAreaCommand = commandFactory.Build<CoinAreaCommand>();
        Messenger.AddListener("COIN_AREA", coinAreaCommand.Execute);
        // The coin amount is ignored; any coin update re-runs the coin-area check, which acts only
        // while the coin area is in use.
        Messenger.AddListener<int>("COINS_UPDATE", CoinArea);

        Command.ICommand destroyPrevArea = commandFactory.Build<DestroyPreviousAreaCommand>();
        // END_AREA_MOVEMENT also triggers the available-areas update registered further down.
        Messenger.AddListener("END_AREA_MOVEMENT", destroyPrevArea.Execute);

        Command.ICommand resetCurrentKills = commandFactory.Build<ResetAreaCurrentKillsCommand>();
        // MOVE_TO_NEW_AREA is broadcast at the end of both area-complete and coin-area
        // transitions, so kills restart at zero for each new area.
        Messenger.AddListener("MOVE_TO_NEW_AREA", resetCurrentKills.Execute);

        Command.ICommand reduceScore = commandFactory.Build<ReduceScoreNeededToEndAreaCommand>();
        Messenger.AddListener("REDUCE_SCORE_NEEDED_TO_END_AREA", reduceScore.Execute);

        Command.ICommand updateKillScore = commandFactory.Build<UpdateAreaCurrentKillsCommand>();
        Messenger.AddListener("ENEMY_DESTROYED", updateKillScore.Execute);

        Command.ICommand storeAllArea = commandFactory.Build<StoreAllAreaInfoCommand>();
        Messenger.AddListener("STORE_ALL_AREA_INFO", storeAllArea.Execute);

        storeAreaActorCommand = commandFactory.Build<StoreAreaActorCommand>();
        Messenger.AddListener<ActorLevelData>("STORE_AREA_ACTOR", StoreAreaActor);

        Command.ICommand storeAvailableAreas = commandFactory.Build<AvailableAreasCommand>();
        Messenger.AddListener("STORE_ALL_AREAS_COMPLETE", storeAvailableAreas.Execute);
        // Runs both after all areas are stored and after each area move, so the available lists
        // follow the area counter.
        Messenger.AddListener("END_AREA_MOVEMENT", storeAvailableAreas.Execute);

        Command.ICommand createGroundTemplates = commandFactory.Build<CreateGroundTemplatesCommand>();
        Messenger.AddListener("GROUND_TEMPLATES_POOLED", createGroundTemplates.Execute);

        Command.ICommand environmentPowerUpBomb = commandFactory.Build<AddRemoveEnvionmentPowerUpBombCommand>();
        Messenger.AddListener("ADD_ENVIRONMENT_POWER_UP_BOMB",environmentPowerUpBomb.Execute);
    }

    /// <summary>
    /// The coin count passed by the event is not used.
    /// </summary>
    void CoinArea(int coins)
    {
        coinAreaCommand.Execute();
    }

    void IntroComplete()
    {
        areaComplete.forceAreaComplete = true;
        areaComplete.Execute();
    }

    void AreaComplete()
    {
        // Clears any leftover force flag so a routine event can only end the area through the
        // normal checks.
        areaComplete.forceAreaComplete = false;
        areaComplete.Execute();
    }

    void ForceAreaComplete()
    {
        areaComplete.forceAreaComplete = true;
        areaComplete.Execute();
    }

    void StoreAreaActor(ActorLevelData actorLevelData)
    {
        storeAreaActorCommand.actorLevelData = actorLevelData;
        storeAreaActorCommand.Execute();
    }
}
