/*
 * Makes a button pulse forever by scaling it to 95% over 0.75 seconds, back to full size, and
 * restarting from the second tween's finish callback.
 */
using UnityEngine;


public static class PopingButtonUtil
{
	public static void Pop (GameObject button)
	{
		var duration = 0.75f;
		var scaleSize = new Vector3(0.95f, 0.95f, 1f);

		TweenScale.Begin(button, duration, scaleSize).onFinished = delegate (UITweener tween)
		{
			TweenScale.Begin(button,duration, Vector3.one).onFinished = delegate(UITweener tween2)
			{
				Pop (button);
			};
		};
	}
}
