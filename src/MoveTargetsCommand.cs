/*
 * Runs once per frame to keep every target marker over its object. It also spins each marker about
 * Z at 150 degrees per second, scaled by frame time.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;

public class MoveTargetsCommand : Command.ICommand
{
	[Inject]
	public TargetModel model { private get; set; }
	
	private float speed = 150.0f;
	
	public void Execute()
	{		
		// At 60 fps this is about 0.0167 × 150 = 2.5 degrees per frame.
		float delta = Time.deltaTime * speed;
		Vector3 addedDelta = new Vector3(0, 0, delta);
		
		//NGUI CODE
		foreach (KeyValuePair<Transform, GameObject> entry in model.GetTargets())
		{	
			Transform targettedTransform = entry.Key;
			GameObject target = entry.Value;
			Transform targetTransform = target.transform;
	
			// Unity's null check is also true once the followed object has been destroyed. The
			// marker then stops following but keeps spinning until the targets are cleared.
			if (targettedTransform != null)
			{
				Vector3 worldTargetedPosition = new Vector3(targettedTransform.position.x, targettedTransform.position.y  + model.targetY, targettedTransform.position.z);
				Vector3 screenTargetPosition = Camera.main.WorldToScreenPoint (worldTargetedPosition);
				
				//NGUI conversion has its Y position on the opposite axis. 
				float convertedScreenTargetedY = -Screen.height + screenTargetPosition.y;	
				float convertedScreenTargetedX = screenTargetPosition.x;
				
				// This uses the same offset and Y conversion as CreateTargetsCommand, so a new
				// marker keeps its place on the first move.
				targetTransform.localPosition = new Vector3(convertedScreenTargetedX, convertedScreenTargetedY);
			}
			
			targetTransform.Rotate(addedDelta);
		}
	}

}
