/*
 * Shared life cycle for the tutorial steps. Execute clears the flags and subscribes to area
 * events. The end of an area move marks the step as started, and the next move to a new area hides
 * the pop-up text and unsubscribes. Subclasses add their own listeners before calling base.Execute
 * and remove them in a CleanUp override that ends by calling base.CleanUp.
 */
using UnityEngine;
using IoC;
using Command;

public class TutorialStepBaseCommand : ICommand
{
    /// <summary>
    /// Set only once the first message has been shown. HideMessage ignores area moves until then.
    /// </summary>
    protected bool tutorialStepStart;
    /// <summary>
    /// Lets subclasses stop rebuilding targets once the step has been won.
    /// </summary>
    protected bool completed;

    [Inject]
    public IGenerateAreaModel generateAreaModel { protected get; set; }

    public virtual void Execute()
    {
        tutorialStepStart = false;
        completed = false;

        Messenger.AddListener("END_AREA_MOVEMENT", DisplayFirstMessage);
        Messenger.AddListener("MOVE_TO_NEW_AREA", HideMessage);
    }

    protected virtual void DisplayFirstMessage()
    {
        tutorialStepStart = true;
    }

    protected void HideMessage()
    {
        // A move to a new area before the step has started leaves every listener attached.
        if (tutorialStepStart)
        {
            Messenger.Broadcast("HIDE_POPUP_TEXT");
            CleanUp();
        }
    }

    protected void CreateActor(ActorType actorType, Vector3 position)
    {
        ActorData actorData = new ActorData();
        actorData.actorType = actorType;
        // New actors are parented to the area currently generated, so they move with it.
        actorData.parent = generateAreaModel.currentArea;
        actorData.position = position;
        Messenger.Broadcast<ActorData>("CREATE_ACTOR", actorData);
    }

    protected virtual void Complete()
    {
        completed = true;
        Messenger.Broadcast("TUTORIAL_STEP_COMPLETE");
        Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", "tutorialPerfect");
    }

    protected virtual void CleanUp()
    {
        Messenger.RemoveListener("END_AREA_MOVEMENT", DisplayFirstMessage);
        Messenger.RemoveListener("MOVE_TO_NEW_AREA", HideMessage);
    }
}
