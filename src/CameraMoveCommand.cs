/*
 * Moves the camera forward in three chained one-second tweens. It zooms in by lowering and
 * advancing from the stored camera position, slides 11 units along z while zoomed, then settles on
 * the new stored position and broadcasts the end of area movement. Each leg starts the next one
 * from its finish callback. The zoomed height is kept in a field so the second leg can reuse it.
 */
using UnityEngine;
using IoC;
using Command;

public class CameraMoveCommand : ICommand 
{
	[Inject]
	public CameraModel model { private get; set; }

	private const int MOVE_CAMERA = 11;
	private const float Z_ZOOM = 2.7f;

	private float zoomedYpos;

	/// <summary>
	/// Captured once when the command is constructed, so every tween in this command targets that
	/// transform.
	/// </summary>
	private Transform cameraTransform = Camera.main.transform;

	public void Execute()
	{
		ZoomCamera();
	}
	
	private void ZoomCamera()
	{
		// With cameraPosition (0, 10, -5), the zoomed point is (0, 7.45, -2.3); the y value is
		// stored for the next leg.
		zoomedYpos = model.cameraPosition.y - 2.55f;

		float zoomedZPos = model.cameraPosition.z + Z_ZOOM;

		Vector3 position = new Vector3(model.cameraPosition.x, zoomedYpos, zoomedZPos);

		TweenPosition moveCamera = MoveCamera(position);
		moveCamera.onFinished = SetAndMoveCamera;
	}

	private void SetAndMoveCamera(UITweener tween)
	{
		float cameraX = model.cameraPosition.x;
		float cameraY = model.cameraPosition.y;
		float cameraZ = model.cameraPosition.z;

		// The model position moves forward before the slide, so ZoomOut tweens to it; for example,
		// z -5 becomes 6 and the zoomed slide ends at z 8.7.
		cameraZ += MOVE_CAMERA;
		model.cameraPosition = new Vector3(cameraX, cameraY, cameraZ);

		float positionZ = cameraZ + Z_ZOOM;

		Vector3 position = new Vector3(cameraX, zoomedYpos, positionZ);

		TweenPosition moveCamera = MoveCamera(position);
		moveCamera.onFinished = ZoomOut;
	}
	
	private void ZoomOut(UITweener tween)
	{
		TweenPosition moveCamera = MoveCamera(model.cameraPosition);
		moveCamera.onFinished = EndZoomOut;

		// The line manager camera jumps straight to the final position while the main camera is
		// still tweening toward it.
		model.lineManagerCamera.transform.position = model.cameraPosition;
	}

	private void EndZoomOut(UITweener tween)
	{
		Messenger.Broadcast("END_AREA_MOVEMENT");
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
	}
	
	private TweenPosition MoveCamera(Vector3 position)
	{
		// One TweenPosition component, added on the first move and set again for every leg.
		TweenPosition tweenCamera = cameraTransform.GetComponent<TweenPosition>();
		if (tweenCamera == null) tweenCamera = cameraTransform.gameObject.AddComponent<TweenPosition>();

		tweenCamera.ignoreTimeScale = false;
		tweenCamera.from = cameraTransform.localPosition;
		tweenCamera.to = position;
		tweenCamera.method = UITweener.Method.EaseOut;
		tweenCamera.duration = 1f;
		tweenCamera.enabled = true;
		tweenCamera.style = UITweener.Style.Once;
		tweenCamera.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
		tweenCamera.Reset();
		tweenCamera.Play(true);

		return tweenCamera;
	}
}
