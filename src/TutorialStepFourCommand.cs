/*
 * Step four captures the session destroy count at Execute and completes once exactly five more
 * actors of any type have been destroyed.
 */
using IoC;
using UnityEngine;

public class TutorialStepFourCommand : TutorialStepBaseCommand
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
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepFour");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        // Kills are counted since Execute, e.g. a baseline of 8 completes at a total of 13. The
        // equality makes Complete fire only once.
        int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

        if (killedActors == 5)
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
