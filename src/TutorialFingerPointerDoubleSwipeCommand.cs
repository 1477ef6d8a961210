/*
 * Shows a two-stroke swipe hint. Execute sets up the pooled hand, then loops it from start to
 * middle to end, one second per leg, and fades it out over a further second before starting again.
 * The three world points are converted through CalculatePosition on every cycle, so each loop
 * follows the current camera and area offset.
 */
using UnityEngine;
using IoC;
using Command;

public class TutorialFingerPointerDoubleSwipeCommand : AbstractTutorialFingerPointer, ICommand
{
    public Vector3 startPos { private get; set; }
    public Vector3 middlePos { private get; set; }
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
        Vector3 normalisedMiddle = CalculatePosition(middlePos);
        Vector3 normalisedEnd = CalculatePosition(endPos);

        // The hand jumps to the start before any tween runs, so each cycle begins at the first
        // point.
        tutorialModel.pointer.transform.localPosition = normalisedStart;

        // A zero-duration tween snaps the hand fully opaque again after the previous cycle's fade
        // to 0.
        TweenAlpha.Begin(pointer, 0, 1f);
        TweenPosition positionTo = TweenPosition.Begin(pointer, duration, normalisedMiddle); 

        // Each leg starts only from the previous tween's finish callback, which keeps the strokes
        // strictly in order.
        positionTo.onFinished = delegate (UITweener tweener)
        {
            TweenPosition positionTo2 = TweenPosition.Begin(pointer, duration, normalisedEnd);
            positionTo2.onFinished = delegate (UITweener tweener2)
            {
                TweenAlpha alphafade = TweenAlpha.Begin(pointer, duration, 0);
                alphafade.onFinished = delegate (UITweener tweener3)
                {
                    // Restarts the whole three-second cycle for as long as the tweens keep
                    // finishing.
                    AnimationFingerPointer(pointer);
                };
            };
        };
    }
}
