/// <summary>
/// Stores the assigned actorLevelData in the area model under its own parent; actorLevelData must
/// be set before Execute.
/// </summary>
public class StoreAreaActorCommand : Command.ICommand {
    [IoC.Inject]
    public IGenerateAreaModel model { private get; set;}
    public ActorLevelData actorLevelData { private get; set;}
    
    public void Execute() {
        model.StoreAreaActorData(actorLevelData, actorLevelData.parent);
    }
}
