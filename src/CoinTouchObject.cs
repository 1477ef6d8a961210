/*
 * Flies a picked-up coin to an end position and reports its collection. Init must run first,
 * because it caches the transform, resets the flags and sets the default end point. Touched
 * (player pickup) or EnemyCollectCoin (enemy pickup, with its own end point) starts the flight,
 * playing the sound and pickup effect once. Update then moves the coin each frame until it is
 * within 0.2 units of the end, when it broadcasts COIN_DESTROYED with its pool name. Only a player
 * pickup broadcasts the coin value and COIN_COLLECTED.
 */
using UnityEngine;

public class CoinTouchObject : MonoBehaviour
{
	//private
	private const float DISTANCE = 0.2f;
	
	//public
	public bool touched = false;
	private Vector3 coinEndPos;
    private float startTime;
	private bool enemyCoinCollected;
	
    public string objectPoolName
    {
        private get;
		set;
    }
    public int coinValue
    {
        private get;
		set;
    }
    public CoinType coinType
    {
        private get;
		set;
    }

	//instance
	private Transform _transform;
    private float speed = 50.0f;
	
	public void Init()
	{
		touched = false;
		enabled = true;
		enemyCoinCollected = false;
		_transform = transform;
		gameObject.layer = LayerModel.GAME_LAYER;
        // Default end point for player pickups; EnemyCollectCoin overwrites it with the enemy's
        // target.
        coinEndPos = new Vector3(-5.6f, 5.784291f, -0.7797265f);
	}

	public void Update()
    {
        CoinCollected();
    }
	
	public void EnemyCollectCoin (Vector3 endPos)
	{
		enemyCoinCollected = true;
		coinEndPos = endPos;
		StartCoinCollected();
	}

	public void Touched()
	{
		// Keeps a second touch during the flight from adding the coin value again.
		if (!touched)
		{
			StartCoinCollected();
			Messenger.Broadcast<int>(EventType.INCREASE_COIN_AMOUNT, coinValue);
		}	
	}

	private void StartCoinCollected()
	{
		if (!touched)
		{
			if (coinType == CoinType.Large)
			{
				Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.CoinLarge);
			}
			else if (coinType == CoinType.Small)
			{
				Messenger.Broadcast<AudioType>(EventType.PLAY_AUDIO, AudioType.Coin);
			}	

			Vector3 position = _transform.position;
			// The pickup effect is placed at a fixed height of 0.7, keeping the coin's x and z.
			Vector3 correctPosition = new Vector3(position.x, 0.7f, position.z);
			EffectDetails details = new EffectDetails() { effectType = EffectType.CoinPickUpEffect, position = correctPosition };
			Messenger.Broadcast<EffectDetails>(EventType.PLAY_EFFECT, details);
			touched = true;
			// startTime is the zero point for the progress value computed in CoinCollected.
			startTime = Time.time;
		}
	}

	private void CoinCollected()
	{
        if (touched)
        {
            gameObject.layer = LayerModel.COIN_LAYER;
            // The same center is subtracted from both ends and added back after the lerp, so the
            // result equals a lerp from the current position straight toward the end.
            Vector3 center = (_transform.localPosition + coinEndPos) * 0.5F;
            center -= new Vector3(0, 1.0f, 0.0f);

            Vector3 riseRelCenter = _transform.localPosition - center;
            Vector3 setRelCenter = coinEndPos - center;

            // Progress grows by speed/100 = 0.5 per second and each frame starts from the current
            // position. For example, 0.1 s after the touch the coin covers 5% of the remaining
            // gap, and from 2 s on Lerp clamps to 1 and places it on the end.
            float progress = ((Time.time - startTime) / 100) * speed;

            _transform.localPosition = Vector3.Lerp(riseRelCenter, setRelCenter, progress);
            _transform.localPosition += center;

			var hit = Distance(_transform.localPosition, coinEndPos);

            if (hit)
            {
				Messenger.Broadcast<GameObject, string>(EventType.COIN_DESTROYED, gameObject, objectPoolName);
			    // Clearing touched stops further movement and broadcasts once the coin has been
			    // handed off.
			    touched = false;

				if (!enemyCoinCollected)
				{
					Messenger.Broadcast(EventType.COIN_COLLECTED);	
				}
            }
        }
	}

	private bool Distance(Vector3 position, Vector3 endPosition)
	{
		Vector3 delta = position - endPosition;
		float toEndPosition = delta.sqrMagnitude;
		// Comparing squared lengths avoids a square root; the threshold is 0.2 units.
		if (toEndPosition < DISTANCE * DISTANCE)
		{
			return true;
		}
		
		return false;
	}
}
