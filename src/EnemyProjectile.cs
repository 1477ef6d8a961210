/*
 * Enemy that spins up from time to time and throws a projectile. Init registers Enable for
 * END_AREA_MOVEMENT; Enable drops that listener and starts the FireProjectile loop, which sets
 * spin every few seconds when the tile grid allows a throw. Update then calls Spin each frame,
 * which counts full turns and drives SpinProgress: the effect on the first turn, the throw
 * broadcast on the third and a reset on the seventh.
 */
using UnityEngine;
using System.Collections;

public class EnemyProjectile : EnemyBase
{
    private const float SPEED_START_VALUE = 10.0F;
    private const float SPEED_INCREMENT_VALUE = 30.0F;

    protected bool spin = false;
    protected float previousAngle = 0.0F;
    
    protected float speed = 0.0F;
    private int spinCounter = 0;

    public EnemyProjectileType enemyProjectileType { protected get; set; }

    public TileGridModel tileGridModel { protected get; set; }

    protected Transform _transform;

    public override void Init()
    {
        _transform = transform;

        Messenger.AddListener(Events.END_AREA_MOVEMENT, Enable);

        // Rotation is zeroed so that the turn counting in Spin starts from 0 degrees.
        _transform.localEulerAngles = Vector3.zero;
        _transform.Rotate(Vector3.zero);
        _transform.eulerAngles = Vector3.zero;
        spin = false;
        spinCounter = 0;
        speed = SPEED_START_VALUE;

        base.Init();
    }

    public override void Enable()
    {
        RemoveEndAreaListener();
        StartCoroutine(FireProjectile());
    }

    private IEnumerator FireProjectile()
    {
        // Random.Range with ints excludes its upper bound, so the wait is 3 to 6 whole seconds;
        // actors raised by a trap door always wait 3.
        int wait = trapdoor ? 3 : Random.Range(3, 7);
        yield return new WaitForSeconds(wait);

        if (tileGridModel.CanThrowProjectile(gameObject) && enemyProjectileType != EnemyProjectileType.None && canFire) spin = true;

        // The loop continues by starting a fresh coroutine for each cycle.
        StartCoroutine(FireProjectile());
    }

    public virtual void Update()
    {
        if (spin)
        {
            Spin();
        }
    }

    protected virtual void Spin()
    {
        previousAngle = _transform.eulerAngles.y;
        _transform.Rotate(this.SpinRotation()); ;

        // eulerAngles.y stays within 0 to 360, so a value below the previous one means the
        // rotation wrapped past 360 and one full turn is done.
        if (_transform.eulerAngles.y < previousAngle)
        {
            this.SpinProgress();
        }
    }

    protected virtual Vector3 SpinRotation()
    {
        // Speed grows by 30 every frame during the first four turns and shrinks after that; from
        // 10, the first frame gives 40, which is about 0.67 degrees at 60 frames per second.
        if (spinCounter < 4)
        {
            speed += SPEED_INCREMENT_VALUE;
        }
        else
        {
            speed -= SPEED_INCREMENT_VALUE;
        }

        float angle = speed * Time.deltaTime;

        return new Vector3(0, angle, 0);
    }

    protected void SpinProgress()
    {
        spinCounter++;

        if (spinCounter == 1)
        {
            PlayEffect(EffectType.ProjectileTornado, transform.position);
        }

        if (spinCounter == 3)
        {
            Throw();
        }

        if (spinCounter == 7)
        {
            spin = false;
            speed = SPEED_START_VALUE;
            spinCounter = 0;
            _transform.eulerAngles = Vector3.zero;
        }
    }

    private void Throw()
    {
        Messenger.Broadcast<EnemyProjectileType, Vector3>(Events.ADD_ENEMY_PROJECTILE, enemyProjectileType, _transform.position);
    }

    public override void ProjectileHit()
    {
        Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.MonkeyHit);
        base.ProjectileHit();
    }

    protected void RemoveEndAreaListener()
    {
        if (Messenger.eventTable.ContainsKey(Events.END_AREA_MOVEMENT)) Messenger.RemoveListener(Events.END_AREA_MOVEMENT, Enable);
    }

    public override void DestroyActor()
    {
        RemoveEndAreaListener();
        base.DestroyActor();
    }
}
