/*
 * Step one teaches tapping with three targets shown one at a time. Execute places the first
 * target, and the first message shows a tap hint on it. Each destroy hides the hint and, based on
 * the session total, places the next target with its own hint or completes after the third.
 */
using IoC;
using UnityEngine;

public class TutorialStepOneCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    /// <summary>
    /// Shared by Execute, which places the target, and DisplayFirstMessage, which points the hand
    /// at it.
    /// </summary>
    private Vector3 firstPosition = new Vector3(-2, 0, -1);

    public override void Execute()
    {
        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);

        CreateActor(ActorType.Static, firstPosition);

        base.Execute();
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepOne");
        Messenger.Broadcast<Vector3>("FINGER_POINTER_TAP", firstPosition);
        base.DisplayFirstMessage();
    }

    private void CheckIfComplete(ActorType actorType)
    {
        // Hides the current hint before any new one is shown, so only one hand is active at a
        // time.
        Messenger.Broadcast("HIDE_FINGER_POINTER");
        // Switches on the session-wide total, not a count since Execute, so the cases line up with
        // the first three destructions of the session. Any other total does nothing.
        switch (actorModel.totalActorDestroyCountInSession)
        {
            case 1:
                Vector3 secondPosition = new Vector3(2, 0, -1);
                CreateActor(ActorType.Static, secondPosition);
                Messenger.Broadcast<Vector3>("FINGER_POINTER_TAP", secondPosition);
                break;
            case 2:
                Vector3 thirdPosition = new Vector3(0, 0, -2);
                CreateActor(ActorType.Static, thirdPosition);
                Messenger.Broadcast<Vector3>("FINGER_POINTER_TAP", thirdPosition);
                break;
            case 3:
                Complete();
                break;
        }
    }

    protected override void CleanUp()
    {
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);
        base.CleanUp();
    }
}
