/*
 * Step nine completes after three kills of types other than Splat and ShakingCactus, counted since
 * Execute. Kills of those two types still raise the session total, so each one raises the target
 * by one to offset it.
 */
using IoC;
using UnityEngine;

public class TutorialStepNineCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    private int actorsDestroyedInSession;
    private int wrongTypeCounter;

    public override void Execute()
    {
        actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;
        wrongTypeCounter = 0;

        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        base.Execute();
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepNine");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        // Splat and ShakingCactus are the wrong types here. They only bump the counter and never
        // complete the step.
        if (actorType != ActorType.Splat && actorType != ActorType.ShakingCactus)
        {
            int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;
            // E.g. one Splat and then three other kills: the total since Execute reaches 4, the
            // amount needed is 3 + 1 = 4, so the step completes.
            int amountNeeded = 3 + wrongTypeCounter;

            if (killedActors == amountNeeded)
            {
                Complete();
            }
        }        
        else
        {
            wrongTypeCounter++;
        }
    }

    protected override void CleanUp()
    {
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        base.CleanUp();
    }
}
