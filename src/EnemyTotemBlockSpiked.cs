/*
 * Spiked block that circles a given transform at a set radius while rolling about its local X
 * axis. Init snaps it onto the circle and picks the orbit speed from speedList by difficulty, and
 * Update moves it each frame. Touching it always plays the spike effect and destroys it through
 * PlayerDestroyedActor, with score added only when the shield-and-bomb power-up is not in use.
 * Projectile hits do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyTotemBlockSpiked : EnemyBase
{
    private float speed;
    private Vector3 direction;
    private Vector3 orbitPosition;
    private float rotationSpeed = 100.0F;

    private Transform _transform;

    public List<int> speedList;

    public DifficultyModel difficultyModel { private get; set; }
    public PowerUpModel powerUpModel { protected get; set; }
    
    public Transform orbitTransform { private get; set; }
    public float radius { private get; set; }
    public bool clockwise { private get; set; }

    public override void Init()
    {
        Vector3 position = orbitTransform.position;
        orbitPosition = new Vector3(position.x, 1.5F, position.z);
        _transform = transform;

        addToTileGrid = false;
        
        WorkOutSpeed();

        base.Init();
        direction = clockwise ? Vector3.up : Vector3.down;
        // Moves the actor along the line from the orbit centre to exactly radius away; for
        // example, centre (0,1.5,0), position (2,1.5,0) and radius 3 give (3,1.5,0).
        _transform.position = (_transform.position - orbitPosition).normalized * radius + orbitPosition;
        _transform.localEulerAngles = new Vector3(270.0F, 90.0F, 0.0F);
        rotationSpeed = 300.0F;
    }

    private void WorkOutSpeed()
    {
        if (speedList.Count > 0)
        {
            int lastIndex = speedList.Count - 1;
            // difficulty counts from 1, and indexes past the end use the last entry, so three
            // speeds and difficulty 5 give speedList[2]. An empty list leaves speed at 0.
            int difficultyIndex = difficultyModel.difficulty - 1;

            if (difficultyIndex < lastIndex) speed = speedList[difficultyIndex];
            else speed = speedList[lastIndex];
        }
    }

    public void Update()
    {
        if (_transform != null)
        {
            // Orbits the live orbitTransform position rather than the stored orbitPosition, so the
            // block follows the centre if it moves.
            _transform.RotateAround(orbitTransform.position, direction, speed * Time.deltaTime);
            float angle = rotationSpeed * Time.deltaTime;
            Vector3 rotation = new Vector3(angle, 0.0F, 0.0F);
            _transform.Rotate(rotation);
        }
    }

    public override void Touched(Vector3 hitPoint)
    {
        PlayEffect(EffectType.TikiTotemSpikeHit, transform.position);
        Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.ExplodingBarrel);
        if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        { 
            PlayerDestroyedActor();
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.RockHammerHit);
            Messenger.Broadcast<PlayerAnimation>(Events.PLAYER_ANIMATION, PlayerAnimation.GameSlash);
        }
        else
        {
            AddScore();
            PlayerDestroyedActor();
        }
    }

    public override void ProjectileHit()
    {
     
    }

    public override void DestroyActor()
    {
        if (!destroy)
        {
            orbitTransform = null;
            base.DestroyActor();
        }
    }
}
