using UnityEngine;
using IoC;

public class TouchInfo
{
	public Vector2 touchPosition;
	public bool swipeComplete;
	public float timeSwipeStarted;
}
	
/// <summary>
/// Reports colliders under the first touch while touch is allowed and the game is not paused. Touch
/// goes off on an area move or game over, and comes back when a new area is drawn or play
/// continues.
/// </summary>
public class TouchManager : ITickable
{
	public bool allowTouch = true;

	public TouchManager()
	{
		Messenger.AddListener (AreaMessage.MOVE_TO_NEW_AREA, DisableTouch);
		Messenger.AddListener (AreaMessage.DRAW_NEW_AREA, AllowTouch);

		Messenger.AddListener<GameOverReason> (Messages.GAME_OVER_HIT, DisableTouch);
		Messenger.AddListener<InternalPaymentDetails>(Messages.CONTINUE_GAME, AllowTouch);
	}

	/// <summary>
	/// Set after construction, so it must be injected before the first Tick reads it.
	/// </summary>
	[Inject]
	public GameStateModel gameStateModel { private get; set; }

	private void AllowTouch()
	{
		if (allowTouch == false)
		{
			allowTouch = true;
		}
	}

	/// <summary>
	/// These overloads drop the message argument so each listener matches its message's argument
	/// list.
	/// </summary>
	private void AllowTouch(InternalPaymentDetails payment)
	{
		AllowTouch ();
	}

	private void DisableTouch(GameOverReason gameOverReason)
	{
		DisableTouch ();
	}

	private void DisableTouch()
	{
		allowTouch = false;
	}

	public void Tick(float delta)
	{
		if (allowTouch == true && gameStateModel.state != GameState.Paused)
		{
			TouchSelect ();
		}
	}

	/// <summary>
	/// Determines if the touch hit an object with a Collider attached.
	/// If it does hit an object, we broadcast that message out to our game.
	/// </summary>
	private void TouchSelect()
	{
		// Only the first touch counts. OBJECT_TOUCHED is sent again on every frame the finger
		// rests over a collider. TOUCH_ENDED is sent even when the ray hits nothing.
		if (Input.touchCount > 0)
		{
			var touch = Input.GetTouch (0);
			var ray = Camera.main.ScreenPointToRay (touch.position);

			RaycastHit hit;

			if (Physics.Raycast (ray, out hit))
			{
				Messenger.Broadcast(Messages.OBJECT_TOUCHED, hit.transform.gameObject, hit.point);
			}

			if (touch.phase == TouchPhase.Ended)
			{
				Messenger.Broadcast (Messages.TOUCH_ENDED);
			}
		}
	}

	/// <summary>
	/// Determines if the mouse hit an object with a Collider attached.
	/// If it does hit an object, we broadcast that message out to our game.
	/// </summary>
	private void MouseSelect()
	{
		if (Input.GetButton("Fire1"))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			RaycastHit hit;

			if (Physics.Raycast (ray, out hit))
			{
				Messenger.Broadcast (Messages.OBJECT_TOUCHED, hit.transform.gameObject, hit.point);
			}
		}

		if (Input.GetMouseButtonUp(0))
		{
			Messenger.Broadcast (Messages.TOUCH_ENDED);
		}
	}
}
