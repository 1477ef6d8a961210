/*
 * Step two has two phases. Three kills since Execute show a pop-up telling the player to collect
 * coins, and the step completes when the coins gained since its first message reach 3 or 6. Coin
 * updates are ignored until the first message has set the coin baseline.
 */
using IoC;
using UnityEngine;

public class TutorialStepTwoCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    [Inject]
    public CoinsModel coinsModel { private get; set; }


    private int actorsDestroyedInSession;
    private int tutorialStepcoins;

    public override void Execute()
    {
        actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;

        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        Messenger.AddListener<int>("COINS_UPDATE", CoinsUpdated);
        base.Execute();
    }

    protected override void DisplayFirstMessage()
    {
        // The coin baseline is taken when the step starts, not at Execute, so coins earned during
        // the area move do not count.
        tutorialStepcoins = coinsModel.sessionCoins;
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepTwo");
        base.DisplayFirstMessage();
    }

    private void ActorsDestroyed(ActorType actorType)
    {
        int killedActors = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

        if (killedActors == 3)
        {
            // Only shows a prompt. Completion depends on coins, not kills.
            CollectCoins();
        }
    }

    private void CollectCoins()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepTwoPerfect");
    }

    private void CoinsUpdated(int coins)
    {
        // Before the step starts, tutorialStepcoins has no baseline from this run, so updates are
        // skipped.
        if (tutorialStepStart)
        {
            // Reads the model instead of the event argument, e.g. a baseline of 10 and a session
            // total of 13 give 3, which completes the step.
            int tutorialCoins = coinsModel.sessionCoins - tutorialStepcoins;

            if (tutorialCoins == 3 || tutorialCoins == 6)
            {
                Complete();
            }
        }
    }

    protected override void CleanUp()
    {
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
        Messenger.RemoveListener<int>("COINS_UPDATE", CoinsUpdated);
        base.CleanUp();
    }
}
