/*
 * Rocks the menu ship without end by tweening its localRotation linearly toward (1,0,0) and then
 * toward (-1,0,0), four seconds each. Each tween's OnComplete starts the other, so the loop begins
 * at Start and never stops on its own.
 */
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween;

public class MenuPirateShip : MonoBehaviour 
{
	public void Start () 
	{
		FirstTilt();
	}

	private void FirstTilt()
	{
		var rotation 		= new Vector3(1, 0, 0);
		var parameters 		= new TweenParms().Prop("localRotation", rotation)
			.Ease(EaseType.Linear)
			.OnComplete(SecondTilt);
		
		HOTween.To(transform, 4f, parameters);
	}

	private void SecondTilt()
	{
		var rotation 		= new Vector3(-1, 0, 0);
		var parameters 		= new TweenParms().Prop("localRotation", rotation)
			.Ease(EaseType.Linear)
			.OnComplete(FirstTilt);
		
		HOTween.To(transform, 4f, parameters);
	}
}
