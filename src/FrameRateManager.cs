/*
 * Asks Unity to render at 60 frames per second through Application.targetFrameRate.
 */
using UnityEngine;

public static class FrameRateManager
{
	public static void SetDeviceFrameRate()
	{
		Application.targetFrameRate = 60;
	}
}
