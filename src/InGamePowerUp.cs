/*
 * A collectible power-up that idles with a looping rotation tween. When touched while no power-up
 * is in use, it flies to a fixed end position. Init restores the first height it recorded, caches
 * the transform, and starts either a continuous spin for the mystery box or a swing between 20 and
 * -20 degrees. Touched broadcasts the collection, leaves the tile grid where needed and arms the
 * flight. Update then moves the item until it is within 0.2 units of the end, then calls
 * PlayerDestroyedActor.
 */
using UnityEngine;
using Holoville.HOTween;

public class InGamePowerUp : ActorBase
{
	//private
	private const float DISTANCE = 0.2f;
    private float startTime;
	private Vector3 endPos;
	private Transform _transform;
    private float speed = 300;
    private float ypos = -1;

    private int rotateAroundValue = 180;

	public InGamePowerUpType inGamePowerUpType
	{
		get;
		set;
	}

	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	public override void Init()
	{
		Vector3 pos = transform.localPosition;

        // -1 means no height is recorded yet. The first Init stores the spawn height so every
        // later reuse puts the item back at that height.
        if (ypos == -1)
        {
            ypos = pos.y;
        }

        _transform = transform;
        _transform.localPosition = new Vector3(pos.x, ypos, pos.z);

		endPos = new Vector3(-5.6f, -5.784291f, -0.7797265f);

        if (inGamePowerUpType == InGamePowerUpType.MysteryBox)
        {
            RotateAround();
        }
        else
        {
			RotateRight();
        }

        gameObject.layer = LayerModel.GAME_LAYER;
		base.Init();
	}

    private void RotateAround()
    {
        // Each pass turns to 180 degrees further about Y over 2 s and chains itself on completion
        // (180, 360, 540 and so on), giving a continuous spin.
        Vector3 rotateTo = new Vector3(270, rotateAroundValue, 0);

        TweenParms tweenParam = new TweenParms()
            .Prop("localRotation", rotateTo)
                .Ease(EaseType.Linear)
                    .OnComplete(RotateAround);
        HOTween.To(_transform, 2, tweenParam);

        rotateAroundValue += 180;
    }

	private void RotateRight()
	{
		// RotateRight and RotateLeft chain into each other, swinging the item between 20 and -20
		// degrees about Y every 2 s.
		Vector3 rotateTo = new Vector3(270, 20, 0);

		TweenParms tweenParam = new TweenParms()
			.Prop("localRotation", rotateTo)
					.OnComplete(RotateLeft);
		HOTween.To(_transform, 2, tweenParam);
	}
	private void RotateLeft()
	{
		Vector3 rotateTo = new Vector3(270, -20, 0);
		
		TweenParms tweenParam = new TweenParms()
			.Prop("localRotation", rotateTo)
					.OnComplete(RotateRight);
		HOTween.To(_transform, 2, tweenParam);
	}

    public override void Touched(Vector3 hitPoint)
    {
		// Collection is refused while another power-up is in use, and touched blocks repeat
		// broadcasts.
		if (!powerUpModel.IsPowerUpCurrentlyInUse() && !touched)
		{
			Messenger.Broadcast<InGamePowerUpType>(EventType.POWER_UP_COLLECTED, inGamePowerUpType);

			// CoinAreas power-ups stay in the tile grid. Others are removed once, with
			// addToTileGrid cleared so the removal is not sent twice.
			if (addToTileGrid && inGamePowerUpType != InGamePowerUpType.CoinAreas)
			{
				addToTileGrid = false;
				Messenger.Broadcast<GameObject>(EventType.REMOVE_GAME_OBJECT_FROM_TILE_GRID, gameObject);
			}

			gameObject.layer = LayerModel.COIN_LAYER;
			touched = true;
			startTime = Time.time;
		}
	}
    
    public void Update()
	{
        PowerUpCollected();
    }

	private void PowerUpCollected()
	{
		if (touched)
		{
			// Subtracting the center from both ends and adding it back gives the same result as a
			// lerp from the current position toward the end.
			Vector3 center = (_transform.localPosition + endPos) * 0.5F;
			center -= new Vector3(0, 1.0f, 0.0f);
	
			Vector3 riseRelCenter = _transform.localPosition - center;
			Vector3 setRelCenter = endPos - center;

			// With speed 300, progress grows by 3 per second and reaches 1 after about 0.33 s,
			// when Lerp lands the item on the end.
			float progress = ((Time.time - startTime) / 100) * speed;

			_transform.localPosition = Vector3.Lerp(riseRelCenter, setRelCenter, progress);
			_transform.localPosition += center;

			var hit = Distance(_transform.localPosition, endPos);
            if (hit)
            {
                PlayerDestroyedActor();
            }
		}
	}

	private bool Distance(Vector3 position, Vector3 endPosition)
	{
		Vector3 delta = position - endPosition;
		float toEndPosition = delta.sqrMagnitude;
		// Squared lengths are compared against 0.2 squared to avoid a square root.
		if (toEndPosition < DISTANCE * DISTANCE)
		{
			return true;
		}

		return false;
	}
}
