/*
 * Step seven captures the session destroy count at Execute and completes once exactly two more
 * actors of any type have been destroyed.
 */
using IoC;
using UnityEngine;

public class TutorialStepSevenCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    private int actorsDestroyedInSession;

    public override void Execute()
    {
        actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;

        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        base.Execute();
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepSeven");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        // E.g. a baseline of 20 completes when the session total reaches 22. Later kills no longer
        // match, so Complete fires only once.
        int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

        if (killedActors == 2)
        {
            Complete();
        }
    }

    protected override void CleanUp()
    {
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        base.CleanUp();
    }
}
