/*
 * Step eleven needs two things: a banana event and exactly one actor destroyed since Execute. Both
 * the destroy handler and the banana handler run the same check, so the step completes whichever
 * arrives last. A banana hitting the player only shows a pop-up and does not affect progress.
 */
using IoC;
using UnityEngine;

public class TutorialStepElevenCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    private int actorsDestroyedInSession;
    private bool bananaHit;

    public override void Execute()
    {
        bananaHit = false;
        actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;

        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        Messenger.AddListener("TUTORIAL_STEP_NINE_BANANA", BananaHit);
        Messenger.AddListener("TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER", BananaHitPlayer);

        base.Execute();
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepEleven");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        // The typed overload forwards to the parameterless check, so BananaHit can reuse it.
        ActorsDestroyed();
    }

    private void ActorsDestroyed()
    {
        // E.g. if one kill arrives first, the count is 1 but bananaHit is false, so nothing
        // happens until the banana event runs this check again.
        int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

        if (killedActors == 1 && bananaHit)
        {
            Complete();
        }
    }

    private void BananaHit()
    {
        bananaHit = true;

        // The banana only needs to register once, so its listener is dropped straight away.
        RemoveBananaHitListener();

        ActorsDestroyed();
    }

    private void BananaHitPlayer()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepElevenBananaHitPlayer");
    }

    private void RemoveBananaHitListener()
    {
        // Called from both BananaHit and CleanUp, so the removal runs only while the event table
        // still holds that event name.
        if (Messenger.eventTable.ContainsKey("TUTORIAL_STEP_NINE_BANANA"))
        {
            Messenger.RemoveListener("TUTORIAL_STEP_NINE_BANANA", BananaHit);
        }
    }

    protected override void CleanUp()
    {
        RemoveBananaHitListener();
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        Messenger.RemoveListener("TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER", BananaHitPlayer);
        base.CleanUp();
    }
}
