/*
 * Hazard that spins in place about its own vertical axis each frame, with the clockwise flag
 * picking up or down as the axis, and ends the game with the Bomb reason when touched.
 */
using UnityEngine;

public class EnemyFireWall : EnemyBase
{
    public float speed { private get; set; }
    public bool clockwise { private get; set; }

    private Vector3 direction;

    public override void Init()
    {
        addToTileGrid = false;
        direction = clockwise ? Vector3.up : Vector3.down;
        base.Init();
    }
    public void Update()
    {
        transform.RotateAround(transform.position, direction, speed * Time.deltaTime);
    }

    public override void Touched(Vector3 hitPoint)
    {
        Messenger.Broadcast<GameOverReason>(Events.GAME_OVER_HIT, GameOverReason.Bomb);
        DestroyActor();
    }
}
