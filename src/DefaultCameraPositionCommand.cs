/*
 * Picks a camera position preset from the screen's aspect ratio. It applies that preset to the
 * main camera, the line manager camera and the camera model.
 */
using UnityEngine;
using IoC;
using Command;

public class DefaultCameraPositionCommand : ICommand 
{
	[Inject]
	public CameraModel model { private get; set; }

	public void Execute()
	{
		SetCameraPosition();
	}

	private void SetCameraPosition()
	{
		double aspectRatio = (double)Screen.width / Screen.height;
		// The ratio is rounded to one decimal. A 1136×640 screen gives 1.775, which rounds to 1.8
		// and selects the first branch. 1024×768 gives 1.3, which selects the iPad preset.
		// Anything that rounds below 1.3 keeps the default set just below.
		double roundedAspectRatio = System.Math.Round(aspectRatio, 1, System.MidpointRounding.AwayFromZero);

		Vector3 cameraPos = model.iPhone5CameraPosition;

		if(roundedAspectRatio >= 1.7)
		{
			cameraPos = model.iPhone5CameraPosition;
			Debug.Log("iphone 5");
		}
		else if(roundedAspectRatio >= 1.5)
		{
			cameraPos = model.iPhone4CameraPosition;
			Debug.Log("iphone 4");
		}
		else if(roundedAspectRatio >= 1.3)
		{
			cameraPos = model.iPadCameraPosition;
			Debug.Log("ipad camera position");
		}
		
		Camera.main.gameObject.transform.position = cameraPos;

		model.lineManagerCamera.position = cameraPos;

		model.cameraPosition = cameraPos;
	}
}
