/*
 * Hands the line manager camera to the injected camera model, asks for the camera to be
 * positioned, then removes this component.
 */
using UnityEngine;
using IoC;

public class CameraMediator : MonoBehaviour
{
	public Transform lineManagerCamera;

	[Inject]
	public CameraModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);

		model.lineManagerCamera = lineManagerCamera;

		Messenger.Broadcast (Messages.SET_CAMERA_POSITION);

		Destroy(this);
	}
}
