/// <summary>
/// Builds an actor from its ActorData description.
/// </summary>
public interface IActorFactory
{
	IActor Create( ActorData actorData );
}
