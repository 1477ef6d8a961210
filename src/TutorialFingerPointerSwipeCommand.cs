/*
 * Shows a single swipe hint. Execute sets up the pooled hand, places it at the start point, moves
 * it to the end over one second, and fades it out over another second. It then repeats,
 * recomputing both screen positions each time.
 */
using UnityEngine;
using IoC;
using Command;

public class TutorialFingerPointerSwipeCommand : AbstractTutorialFingerPointer, ICommand
{
    public Vector3 startPos { private get; set; }
    public Vector3 endPos { private get; set; }

    public void Execute()
    {
        SetUp();

        AnimationFingerPointer(tutorialModel.pointer);
    }

    private void AnimationFingerPointer(GameObject pointer)
    {
        float duration = 1f;

        Vector3 normalisedStart = CalculatePosition(startPos);
        Vector3 normalisedEnd = CalculatePosition(endPos);

        tutorialModel.pointer.transform.localPosition = normalisedStart;

        // Zero duration makes the hand fully visible at once after the previous fade left it
        // transparent.
        TweenAlpha.Begin(pointer, 0, 1f);
        TweenPosition positionTo = TweenPosition.Begin(pointer, duration, normalisedEnd);

        // The fade waits for the move to finish, so a cycle lasts two seconds.
        positionTo.onFinished = delegate (UITweener tweener)
        {
            TweenAlpha alphafade = TweenAlpha.Begin(pointer, duration, 0);
            alphafade.onFinished = delegate (UITweener tweener2)
            {
                // Loops back to the start point with freshly computed positions.
                AnimationFingerPointer(pointer);
            };
        };
    }
}
