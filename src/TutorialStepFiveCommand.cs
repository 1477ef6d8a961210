/*
 * Step five trains a six-target combo. Execute clears the area without coins and places six static
 * targets. The first message starts a double-swipe hint across them. The combo count and the hit
 * count are tracked from events. Whenever a touch ends without a six-combo, the targets are
 * rebuilt and both counters are reset. Six destroyed targets under a six-combo hide the hint and
 * complete the step.
 */
using IoC;
using UnityEngine;

public class TutorialStepFiveCommand : TutorialStepBaseCommand
{
    [Inject]
    public ActorModel actorModel { private get; set; }

    private int comboCount;
    private int amountHit;
    /// <summary>
    /// Both the required combo length and the number of targets placed by CreateActors.
    /// </summary>
    private const int END_AMOUNT = 6;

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
        // Clears whatever is left first, with coin drops disabled, so a rebuild always starts from
        // exactly six fresh targets.
        Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.FALSE);

        CreateActor(ActorType.Static, new Vector3(-2, 0, -2));
        CreateActor(ActorType.Static, new Vector3(2, 0, -2));
        CreateActor(ActorType.Static, new Vector3(3, 0, -1));
        CreateActor(ActorType.Static, new Vector3(-3, 0, -1));
        CreateActor(ActorType.Static, new Vector3(-4, 0, 0));
        CreateActor(ActorType.Static, new Vector3(4, 0, 0));
    }

    private void FingerPointer()
    {
        // The hint runs from the left target through a point in front of the centre to the right
        // target.
        Vector3 firstPos = new Vector3(-4, 0, 0);
        Vector3 secondPos = new Vector3(0, 0, -4);
        Vector3 thirdPos = new Vector3(4, 0, 0);
        Messenger.Broadcast<Vector3, Vector3, Vector3>("FINGER_POINTER_DOUBLE_SWIPE", firstPos, secondPos, thirdPos);
    }

    protected override void DisplayFirstMessage()
    {
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialStepFive");
        FingerPointer();
        base.DisplayFirstMessage();
    }

    private void Combo(int comboCount)
    {
        // Keeps only the latest reported combo length. TouchEnded and CheckIfComplete compare it
        // with END_AMOUNT.
        this.comboCount = comboCount;
    }

    private void TouchEnded()
    {
        // E.g. a touch that ends with a combo of 4 rebuilds all six targets. Once the step is
        // completed or the combo reached 6, nothing is rebuilt.
        if (!completed && comboCount != END_AMOUNT)
        {
            CreateActors();
            comboCount = 0;
            amountHit = 0;
        }
    }

    private void CheckIfComplete(ActorType actorType)
    {
        // amountHit is reset whenever the targets are rebuilt.
        amountHit++;

        // Completes when all six targets of a full combo are hit.
        if (comboCount == END_AMOUNT && amountHit == comboCount)
        {
            // The hint is hidden before Complete shows the success text.
            Messenger.Broadcast("HIDE_FINGER_POINTER");
            Complete();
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
