/*
 * Counts the actors targeted during one touch and broadcasts the running total as COMBO_COUNT.
 * After the sixth target it stops counting until TOUCH_ENDED re-enables it and resets the count.
 * Counting starts enabled.
 */
using UnityEngine;

public class ParticleLineManager
{
	[IoC.Inject]
	public ComboModel comboModel { private get; set; }

	public ParticleLineManager()
	{
		Messenger.AddListener("TOUCH_ENDED", TouchEnded);
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", StartDrawLine);

		touchCount = 0;
	}

	private void TouchEnded()
	{
		startDrawingLine = true;
		touchCount = 0;
	}

	private void StartDrawLine(ActorTargeted actorTargeted)
	{
		if(startDrawingLine)
		{
			touchCount++;
			Messenger.Broadcast("COMBO_COUNT", touchCount);

			// The sixth target still broadcasts 6 before counting is disabled; a seventh target is
			// ignored with no broadcast.
			if(touchCount >= 6)
			{
				StopLineDrawing();
			}
		}
	}

	private void StopLineDrawing()
	{
		startDrawingLine = false;
	}

	private GameObject line;
	private GameObject followLine;

	private Vector3 touchPosition;

	private int touchCount;

	private bool startDrawingLine = true;
}
