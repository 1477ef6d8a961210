/*
 * Shows a tap hint. Execute sets up the pooled hand, then moves it 40 units right and 40 down over
 * half a second and back again, repeating without any alpha change.
 */
using UnityEngine;
using IoC;
using Command;

public class TutorialFingerPointerTapCommand : AbstractTutorialFingerPointer, ICommand
{
    public Vector3 startPos { private get; set; }

    public void Execute()
    {
        SetUp();

        AnimationFingerPointer(tutorialModel.pointer);
    }

    private void AnimationFingerPointer(GameObject pointer)
    {
        float duration = 0.5f;

        Vector3 startPosition = CalculatePosition(startPos);
        // The pressed position is offset in the hand's local units after conversion, e.g. a start
        // of (100, -400) gives (140, -440).
        Vector3 pressedPosition = new Vector3(startPosition.x + 40f, startPosition.y - 40f, startPosition.z); 

        tutorialModel.pointer.transform.localPosition = startPosition;

        TweenPosition positionTo = TweenPosition.Begin(pointer, duration, pressedPosition);

        positionTo.onFinished = delegate (UITweener tweener)
        {
            // Returns to the captured start position, so the whole cycle takes one second and ends
            // where it began.
            TweenPosition positionTo2 = TweenPosition.Begin(pointer, duration, startPosition);
            positionTo2.onFinished = delegate (UITweener tweener2)
            {
                // Each new cycle recomputes the start from the current camera and area offset.
                AnimationFingerPointer(pointer);
            };
        };
    }
}
