/*
 * Enemy that bobs endlessly between its start position and one unit lower, using two-second
 * HOTween tweens that each start the other when they complete.
 */
using UnityEngine;
using Holoville.HOTween;

public class EnemyVenusFlyTrap : EnemyBase
{
    Vector3 upPosition;
    Vector3 downPosition;

    public override void Init()
    {
        // Both points are taken before the first tween, so the up point is the position the enemy
        // was placed at.
        upPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
        downPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 1.0F, transform.localPosition.z);
        MoveDown();
        base.Init();
    }

    private void MoveUp()
    {
        TweenParms tween = new TweenParms()
            .Prop("localPosition", upPosition)
            .OnComplete(MoveDown);

        HOTween.To(transform, 2.0F, tween);
    }

    private void MoveDown()
    {
        TweenParms tween = new TweenParms()
            .Prop("localPosition", downPosition)
            .OnComplete(MoveUp);

        HOTween.To(transform, 2.0F, tween);
    }
}
