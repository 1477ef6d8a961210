using UnityEngine;
using IoC;

/// <summary>
/// Turns a quick stroke of the first touch into one SWIPE with its direction. A touch swipes at
/// most once; the next swipe needs a new touch.
/// </summary>
public class SwipeManager : ITickable
{
	/// <summary>
	/// The code holds no swipe thresholds: a stroke counts when it covers a tenth of the screen
	/// width within half a second of the touch beginning.
	/// </summary>
	private const float MIN_SWIPE_SCREEN_FRACTION = 0.1f;
	private const float MAX_SWIPE_TIME = 0.5f;

	private TouchInfo touchInfo = new TouchInfo();

	public void Tick(float delta)
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);

			if (touch.phase == TouchPhase.Began)
			{
				touchInfo.touchPosition = touch.position;
				touchInfo.swipeComplete = false;
				touchInfo.timeSwipeStarted = Time.time;
			}
			else if (!touchInfo.swipeComplete && Time.time - touchInfo.timeSwipeStarted <= MAX_SWIPE_TIME)
			{
				Vector2 stroke = touch.position - touchInfo.touchPosition;
				if (stroke.magnitude >= Screen.width * MIN_SWIPE_SCREEN_FRACTION)
				{
					touchInfo.swipeComplete = true;
					Messenger.Broadcast<Swipe>(SwipeMessage.SWIPE, Direction(stroke));
				}
			}
		}
	}

	private Swipe Direction(Vector2 stroke)
	{
		if (Mathf.Abs(stroke.x) > Mathf.Abs(stroke.y))
		{
			return (stroke.x > 0) ? Swipe.RIGHT : Swipe.LEFT;
		}
		return (stroke.y > 0) ? Swipe.UP : Swipe.DOWN;
	}
}
