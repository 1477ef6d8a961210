/*
 * Plain enemy that plays the hit sound before the base projectile handling and leaves destruction
 * to the base class.
 */
using UnityEngine;

public class EnemyStatic : EnemyBase
{
    public override void ProjectileHit()
    {
        Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.MonkeyHit);
        base.ProjectileHit();
    }

    public override void DestroyActor()
    {
        base.DestroyActor();
    }
}
