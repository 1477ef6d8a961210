/*
 * Trap door that cycles between closed, half open and fully open. After END_AREA_MOVEMENT,
 * StartChangeState waits, toggles visible and picks a mode. Half open swings the doors to 45
 * degrees and may throw a projectile; full open swings them to 100 degrees and raises, from below
 * the floor, an actor created through the CREATE_ACTOR and ACTOR_ADDED messages. Update animates
 * the doors and the actor, and when a door swing ends, DoorRotateComplete restarts the wait, so
 * the cycle repeats until DestroyActor clears alive. Siege areas pick each actor from siegeList
 * and track its destruction; other areas use a Baboon.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class EnemyTrapDoor : EnemyProjectile
{
    private const int DOOR_ANGLE = 100;
    private const int DOOR_HALF_OPEN_ANGLE = 45;
    private const float Y_POS_BELOW = -2.0F;
    private const int MOVEMENT_SPEED = 7;
    private const int MOVE_ACTOR_SPEED = 400;
    private const float DISTANCE = 0.1F;

    public GameObject doorLeft;
    public GameObject doorRight;
	
    bool visible = false;
    bool createNewActor = false;
    bool doorHalfOpen = false;
    bool doorFullOpen = false;
    bool alive;
    
    public List<float> speedList;

    private float changeStateSpeed;
    private Vector3 startPosition;

    Transform trapDoorActorTransform;

    Transform doorLeftTransform;
    Transform doorRightTransform;

    bool rotateDoors = false;
    int doorsCurrentYpos = 0;
    int doorsMoveToYpos = 0;
    bool rotateDoorsFromHalf = false;
    bool rotateDoorsFromFull = false;

    bool moveActor = false;
    Vector3 actorCurrentPos;
    Vector3 actorMoveToPos;
    float startTime;

    public IActor trapDoorActor { private get; set; }
    public ActorData actorData { private get; set; }
    public TutorialModel tutorialModel { private get; set; }
    public DifficultyModel difficultyModel { private get; set; }

    public bool siegeArea { private get; set; }
    public List<ActorType> siegeList { private get; set; }

    public override void Init()
    {
        // Actors are created hidden at the door's X and Z, two units below.
        startPosition = new Vector3(transform.localPosition.x, Y_POS_BELOW, transform.localPosition.z);
        alive = true;
        visible = false;
        rotateDoorsFromHalf = false;
        rotateDoorsFromFull = false;
        rotateDoors = false;
        moveActor = false;
        doorsCurrentYpos = 0;
        doorsMoveToYpos = 0;

        startTime = Time.time;

        // Outside siege areas a Baboon is requested now, so one is ready for the first full
        // opening.
        if (!siegeArea) CreateActor(ActorType.Baboon, transform.parent, startPosition);
        
       
        doorLeftTransform = doorLeft.transform;
        doorRightTransform = doorRight.transform;
        
        // base.Init registers Enable for END_AREA_MOVEMENT, which binds to this class's override,
        // so the base spin loop is never started.
        base.Init();


        WorkOutSpeed();
    }

    private void WorkOutSpeed()
    {
        if (speedList.Count > 0)
        {
            int lastIndex = speedList.Count - 1;
            // Difficulty 1 uses speedList[0] and anything past the end uses the last entry; the
            // result is the base wait in seconds between state changes.
            int difficultyIndex = difficultyModel.difficulty - 1;

            if (difficultyIndex < lastIndex) changeStateSpeed = speedList[difficultyIndex];
            else changeStateSpeed = speedList[lastIndex];
        }
    }

    private void CreateRandomEnemy()
    {
        int randomIndex = Random.Range(0, siegeList.Count);
        ActorType siegeActorType = siegeList[randomIndex];

        // A None entry leaves the door empty and sets createNewActor, so the next opening rolls
        // again.
        if (siegeActorType != ActorType.None) CreateActor(siegeActorType, transform.parent, startPosition);
        else createNewActor = true;
    }

    private void CreateActor(ActorType actorType, Transform parent, Vector3 position)
    {
        createNewActor = false;

        actorData = new ActorData();
        actorData.actorType = actorType;
        actorData.parent = parent;
        actorData.position = position;
        // Cannons throw coconuts; every other actor type gets curving rocks.
        actorData.projectile = actorType == ActorType.Cannon ? EnemyProjectileType.Coconut : EnemyProjectileType.CurvingRock;

        // Registered before the broadcast so a reply sent during it is caught; the handler
        // compares against the stored actorData so replies for other actors are ignored.
        Messenger.AddListener<IActor, ActorData>(Events.ACTOR_ADDED, TrapDoorActorCreated);

        // Only siege actors are tracked for outside destruction; a Baboon is destroyed here when
        // lowered.
        if (siegeArea) Messenger.AddListener<GameObject>(Events.ACTOR_OBJECT_DESTROYED, ActorDestroyed);

        Messenger.Broadcast<ActorData>(Events.CREATE_ACTOR, actorData);
    }

    private void TrapDoorActorCreated(IActor createdActor, ActorData createdActorData)
    {
        if (createdActorData == actorData)
        {
            Messenger.RemoveListener<IActor, ActorData>(Events.ACTOR_ADDED, TrapDoorActorCreated);
            SetUpTrapDoorActor(createdActor);
        }
    }

    private void SetUpTrapDoorActor(IActor createdActor)
    {
        trapDoorActor = createdActor;
        trapDoorActorTransform = trapDoorActor.GameObject.transform;

        // The actor starts unable to fire and is only allowed to once fully raised, in
        // EnemyStateChangeComplete; trapdoor makes an EnemyProjectile wait a fixed 3 seconds
        // between throws.
        trapDoorActor.canFire = false;
        trapDoorActor.trapdoor = true;
        trapDoorActor.playDestroyEffect = false;
        trapDoorActor.Enable();
    }

    private void ActorDestroyed(GameObject actorObject)
    {
        // Only the actor owned by this door counts, and once it is gone the door needs a new one.
        if (trapDoorActor.GameObject == actorObject)
        {
            Messenger.RemoveListener<GameObject>(Events.ACTOR_OBJECT_DESTROYED, ActorDestroyed);
            createNewActor = true;
            trapDoorActor = null;
        }
    }

    public override void Enable()
    {
        RemoveEndAreaListener();
        StartCoroutine(StartChangeState());
    }

    private IEnumerator StartChangeState()
    {
        if(alive)
        {
            float waitTime;
           
            if(siegeArea)
            {
                // Siege doors can change state after any delay up to changeStateSpeed plus one
                // second, while other doors wait at least changeStateSpeed.
                waitTime = Random.Range(0.0F, (changeStateSpeed + 1.0F));
            }
            else
            {
                waitTime = Random.Range(changeStateSpeed, (changeStateSpeed + 1.0F));
            }
           
            yield return new WaitForSeconds(waitTime);

            // visible flips every cycle, so each opening is followed by the matching close.
            visible = !visible;
            // The tutorial always uses the half-open mode.
            if(tutorialModel.playTutorial) doorHalfOpen = true;

            // doorHalfOpen and doorFullOpen stay set while the doors are open in that mode, so the
            // closing cycle reuses the same mode.
            if(doorHalfOpen)
            {
                DoorHalfOpenState();
            }
            else if(doorFullOpen)
            {
                DisplayActorState();
            }
            else
            {
                // The integer range is 0 to 100, so 80 of the 101 possible rolls choose full open.
                int roll = Random.Range(0, 101);

                if(roll < 80) DisplayActorState();
                else DoorHalfOpenState();
            }
        }
        else yield return null;
    }

    public override void Update()
    {
        if(rotateDoors)
        {
            // The two doors turn by the same angle in opposite directions, mirroring each other.
            doorLeftTransform.localRotation = Quaternion.Euler(0, -doorsCurrentYpos, 0);
            doorRightTransform.localRotation = Quaternion.Euler(0, doorsCurrentYpos, 0);

            if(doorsMoveToYpos > doorsCurrentYpos)
            {
                // Steps 7 degrees per frame and snaps on overshoot; opening to 45 goes 0, 7, up to
                // 42, then 49, and the doors are set to exactly 45.
                doorsCurrentYpos += MOVEMENT_SPEED;

                if(doorsCurrentYpos >= doorsMoveToYpos)
                {
                    doorLeftTransform.localRotation = Quaternion.Euler(0, -doorsMoveToYpos, 0);
                    doorRightTransform.localRotation = Quaternion.Euler(0, doorsMoveToYpos, 0);
                    DoorRotateComplete();
                }
            }
            else
            {
                doorsCurrentYpos -= MOVEMENT_SPEED;

                if(doorsCurrentYpos <= doorsMoveToYpos)
                {
                    doorLeftTransform.localRotation = Quaternion.Euler(0, -doorsMoveToYpos, 0);
                    doorRightTransform.localRotation = Quaternion.Euler(0, doorsMoveToYpos, 0);
                    DoorRotateComplete();
                }
            }
        }

        if(moveActor)
        {
            Vector3 center = (actorCurrentPos + actorMoveToPos) * 0.5F;
            center -= new Vector3(0.0F, 1.0F, 0.0F);
            Vector3 riseRelCenter = actorCurrentPos - center;
            Vector3 setRelCenter = actorMoveToPos - center;

            // Elapsed time divided by 100 and multiplied by 400 is elapsed times 4, and Lerp
            // clamps t to 0 to 1, so the move takes a quarter of a second.
            float fracComplete = (Time.time - startTime) / 100.0F * MOVE_ACTOR_SPEED;
            // Lerp is linear, so lerping the centre-relative points and adding center back gives
            // the same point as lerping directly between the two positions.
            trapDoorActorTransform.localPosition = Vector3.Lerp(riseRelCenter, setRelCenter, fracComplete);
            trapDoorActorTransform.localPosition += center;

            Vector3 remaining = actorMoveToPos - trapDoorActorTransform.localPosition;
            float sqrRemainingDistance = remaining.sqrMagnitude;

            // Finishes once within 0.1 units, compared as squared lengths, and then snaps exactly
            // to the target.
            if(sqrRemainingDistance < (DISTANCE * DISTANCE))
            {
                moveActor = false;
                trapDoorActorTransform.localPosition = actorMoveToPos;
                EnemyStateChangeComplete();
            }
        }
    }

    private void DoorRotateComplete()
    {
        // The follow-up depends on which mode started the swing: a half-open swing may fire, and a
        // full swing just restarts the wait.
        rotateDoors = false;
        if(rotateDoorsFromHalf) DoorHalfOpenFire();
        if(rotateDoorsFromFull) DoorStateChangeComplete();
        rotateDoorsFromHalf = false;
        rotateDoorsFromFull = false;
    }

    private void DisplayActorState()
    {
        // Skipped when the current actor has been touched and no replacement is pending; the wait
        // loop then restarts with no door movement.
        if(trapDoorActor == null || !trapDoorActor.touched || createNewActor)
        {
            // The target is 100 degrees when opening and 0 when closing.
            doorsMoveToYpos = visible ? DOOR_ANGLE : 0;
            rotateDoors = true;
            rotateDoorsFromFull = true;
            doorFullOpen = visible;

            AudioType audioType = visible ? AudioType.TrapdoorOpen : AudioType.TrapdoorClose;
            Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, audioType);

            // When needed, a new actor is requested on opening; it arrives through
            // TrapDoorActorCreated, so trapDoorActor may still be null below.
            if(siegeArea && visible) CreateRandomEnemy();
            else if(!siegeArea && visible && trapDoorActor == null) CreateActor(ActorType.Baboon, transform.parent, startPosition);

            if(trapDoorActor != null)
            {
                float upPosY = visible ? 0.0F : Y_POS_BELOW;
                // Raised actors stand at Y 0 and bombs at 0.5, while lowered ones return to
                // Y_POS_BELOW.
                if(actorData.actorType == ActorType.Bomb && visible) upPosY = 0.5F;
                Vector3 upPos = new Vector3(trapDoorActorTransform.localPosition.x, upPosY, trapDoorActorTransform.localPosition.z);
                trapDoorActor.canFire = false;

                actorCurrentPos = trapDoorActorTransform.localPosition;
                actorMoveToPos = upPos;
                startTime = Time.time;
                moveActor = true;
            }
        }
        else if(gameObject.activeSelf) StartCoroutine(StartChangeState());
    }

    private void DoorHalfOpenState()
    {
        doorsMoveToYpos = visible ? DOOR_HALF_OPEN_ANGLE : 0;
        doorHalfOpen = visible;

        rotateDoorsFromHalf = true;
        rotateDoors = true;
    }

    private void DoorHalfOpenFire()
    {
        // Fires only on the opening half of the cycle, and the wait loop restarts either way.
        if(alive && visible && tileGridModel.CanThrowProjectile(gameObject) && enemyProjectileType != EnemyProjectileType.None) Messenger.Broadcast<EnemyProjectileType, Vector3>(Events.ADD_ENEMY_PROJECTILE, enemyProjectileType, transform.position);
        if(gameObject.activeSelf) StartCoroutine(StartChangeState());
    }

    private void DoorStateChangeComplete()
    {
        // activeSelf is checked because Unity cannot start a coroutine on an inactive object.
        if(gameObject.activeSelf) StartCoroutine(StartChangeState());
    }

    private void EnemyStateChangeComplete()
    {
        if(alive && trapDoorActor != null)
        {
            // A raised actor may fire and a lowered one may not.
            trapDoorActor.canFire = visible;
            // Once lowered the actor is destroyed and let go; the next full opening creates a new one.
            if(!visible)
            {
                trapDoorActor.DestroyActor();
                trapDoorActor = null;
            }
        }
    }

    public override void Touched(Vector3 hitPoint)
    {
        if(visible) base.Touched(hitPoint); 
    }

    public override void ProjectileHit(){}

    public override void DestroyActor()
    {
        // Clearing alive ends the StartChangeState loop and stops firing and actor updates in the
        // callbacks.
        alive = false;

        if(Messenger.eventTable.ContainsKey(Events.ACTOR_ADDED)) Messenger.RemoveListener<IActor, ActorData>(Events.ACTOR_ADDED, TrapDoorActorCreated);
        if(Messenger.eventTable.ContainsKey(Events.ACTOR_OBJECT_DESTROYED)) Messenger.RemoveListener<GameObject>(Events.ACTOR_OBJECT_DESTROYED, ActorDestroyed);
        
        doorLeft.transform.localEulerAngles = Vector3.zero;
        doorRight.transform.localEulerAngles = Vector3.zero;
        
        base.DestroyActor();
    }
}
