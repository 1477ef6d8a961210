/*
 * Step twelve completes once exactly three actors have been destroyed since Execute. Each lava
 * bomb event only shows a pop-up and does not change progress.
 */
using IoC;
using UnityEngine;

public class TutorialStepTwelveCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    private int actorsDestroyedInSession;
    public override void Execute()
    {
        actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;

        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        Messenger.AddListener("TUTORIAL_STEP_TEN_LAVA_BOMB", BombHit);
        base.Execute();
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepTwelve");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        // The typed overload forwards to the shared check.
        ActorsDestroyed();
    }

    private void ActorsDestroyed()
    {
        // E.g. a baseline of 30 completes at a session total of 33.
        int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

        if (killedActors == 3)
        {
            Complete();
        }
    }

    private void BombHit()
    {
        // Shown on every bomb event while the step listens, even after completion.
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepTwelveBombHit");
    }

    protected override void CleanUp()
    {
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        Messenger.RemoveListener("TUTORIAL_STEP_TEN_LAVA_BOMB", BombHit);
        base.CleanUp();
    }
}
