/*
 * Step ten places a multiplier power-up at the origin of the current area. It then completes once
 * exactly four actors have been destroyed since Execute. The destroy baseline is captured before
 * the power-up is added.
 */
using IoC;
using UnityEngine;

public class TutorialStepTenCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    [Inject]
    public IPowerUpFactory powerUpFactory { private get; set; }

    private int actorsDestroyedInSession;

    public override void Execute()
    {
        actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;

        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);

        // The power-up is added straight to the actor model under the current area's object rather
        // than through CreateActor.
        IActor actor = powerUpFactory.Create(InGamePowerUpType.Mulitplier, Vector3.zero);
        GameObject parent = generateAreaModel.currentArea.gameObject;
        actorModel.AddActor(actor, parent);

        base.Execute();
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepTen");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        // The typed overload only forwards to the shared check.
        ActorsDestroyed();
    }

    private void ActorsDestroyed()
    {
        // E.g. a baseline of 10 completes when the session total reaches 14.
        int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

        if (killedActors == 4)
        {
            Complete();
        }
    }

    private void PowerUpMultiplier()
    {
        ActorsDestroyed();
    }

    protected override void CleanUp()
    {
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        base.CleanUp();
    }
}
