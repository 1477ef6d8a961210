/*
 * Step three trains a three-target combo. Execute clears the area without coins and places three
 * static targets in a row. The first message adds a swipe hint from the first target to the last.
 * A touch that ends without a three-combo rebuilds the targets and resets the counters. Three hits
 * under a three-combo complete the step and hide the hint.
 */
using IoC;
using UnityEngine;

public class TutorialStepThreeCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    private int comboCount;

    /// <summary>
    /// These two positions are the swipe hint's endpoints, so changing a target moves the hint with
    /// it.
    /// </summary>
    private Vector3 firstActorPos = new Vector3(-2, 0, -1);
    private Vector3 lastActorPos = new Vector3(2, 0, -1);

    private int amountHit;
    /// <summary>
    /// Matches the number of targets CreateActors places.
    /// </summary>
    private const int END_AMOUNT = 3;
    public override void Execute()
    {
        comboCount = 0;
        Messenger.AddListener<int>("COMBO_COUNT", Combo);
        Messenger.AddListener("TOUCH_ENDED", TouchEnded);
        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);

        CreateActors();

        base.Execute();
    }

    private void CreateActors()
    {
        // Coin drops are disabled so that rebuilding the row after a failed combo gives no reward.
        Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.FALSE);

        CreateActor(ActorType.Static, firstActorPos);
        CreateActor(ActorType.Static, new Vector3(0, 0, -1));
        CreateActor(ActorType.Static, lastActorPos);
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepThree");
        Messenger.Broadcast<Vector3, Vector3>("FINGER_POINTER_SWIPE", firstActorPos, lastActorPos);
        base.DisplayFirstMessage();
    }

    private void Combo(int comboCount)
    {
        // Stores the latest combo length reported during the touch.
        this.comboCount = comboCount;
    }

    private void TouchEnded()
    {
        // E.g. a swipe that ends with a combo of 2 rebuilds all three targets and zeroes both
        // counters. After completion, no rebuild happens.
        if (!completed && comboCount != END_AMOUNT)
        {
            CreateActors();
            comboCount = 0;
            amountHit = 0;
        }
    }

    private void CheckIfComplete(ActorType actorType)
    {
        // Reset whenever the targets are rebuilt.
        amountHit++;

        // Needs both the full combo and all three hits since the last rebuild, e.g. a combo of 3
        // with amountHit 3.
        if (comboCount == END_AMOUNT && amountHit == comboCount)
        {
            Complete();
            Messenger.Broadcast("HIDE_FINGER_POINTER");
        }
    }

    protected override void CleanUp()
    {
        Messenger.RemoveListener<int>("COMBO_COUNT", Combo);
        Messenger.RemoveListener("TOUCH_ENDED", TouchEnded);
        Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);

        base.CleanUp();
    }
}
