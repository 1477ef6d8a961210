/*
 * Takes a target marker from the object pool and places it on the pop-up panel above a touched
 * world object. The world position is converted to screen coordinates for the panel. The pair is
 * then recorded in the target model, and the targeted sound is played.
 */
using UnityEngine;
using IoC;

public class CreateTargetsCommand : Command.ICommand 
{
	[Inject]
	public TargetModel model { private get; set; }	
	
	[Inject]
	public AtlasModel atlasModel { private get; set; }
	
	[Inject]
	public ScreenModel screenModel { private get; set; }

	public Transform touchedTarget { private get; set; }
	
	public void Execute()
	{
		//NGUI CODE
		GameObject newTarget = ObjectPoolModel.instance.GetObjectForType("Target", false);
		newTarget.transform.parent = screenModel.popUpPanel.transform;
		newTarget.layer = LayerModel.UI_LAYER;
		
		UISprite targetSprite = newTarget.GetComponent<UISprite>();
		targetSprite.MakePixelPerfect();
		// Runs after MakePixelPerfect and divides the scale by the reference atlas pixel size. For
		// example, a pixel size of 2 halves the marker's scale.
		targetSprite.transform.localScale /= atlasModel.graphicsReferenceAtlas.pixelSize;
		
        // targetY raises the marker above the object. MoveTargetsCommand uses the same offset each
        // frame, so the marker doesn't jump after it is created.
        Vector3 worldTargetedPosition = new Vector3(touchedTarget.position.x, touchedTarget.position.y  + model.targetY, touchedTarget.position.z);
		Vector3 screenTargetPosition = Camera.main.WorldToScreenPoint (worldTargetedPosition);
		
		//NGUI conversion has its Y position on the opposite axis. 
		float convertedScreenTargetedY = -Screen.height + screenTargetPosition.y;	
		float convertedScreenTargetedX = screenTargetPosition.x;
		
	    newTarget.transform.localPosition = new Vector3(convertedScreenTargetedX, convertedScreenTargetedY, 0);
		
		// Recording the pair lets MoveTargetsCommand follow the object and lets
		// DestroyTargetsCommand return the marker to the pool.
		model.AddTarget (touchedTarget, newTarget);
		
		
		Messenger.Broadcast ("PLAY_AUDIO", AudioType.ActorTargeted);
	}
}
