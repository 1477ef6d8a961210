/*
 * Step six captures the session destroy count at Execute and completes once exactly three more
 * actors of any type have been destroyed.
 */
using IoC;
using UnityEngine;

public class TutorialStepSixCommand : TutorialStepBaseCommand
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
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepSix");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        // Counted since Execute: a baseline of 5 completes at a total of 8, and only that exact
        // value triggers Complete.
        int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

        if (killedActors == 3)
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
