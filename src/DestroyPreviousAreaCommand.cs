/*
 * Finishes an area move. It clears movingArea so completion checks can run again, pools the
 * previous ground template and hides the previous area. At the end of the frame it broadcasts
 * actor removal and a redraw.
 */
using Command;
using IoC;
using System.Collections;
using UnityEngine;

public class DestroyPreviousAreaCommand : ICommand{

	[Inject]
	public IGenerateAreaModel model{ protected get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel{ protected get; set; }

	public void Execute ()
	{
		model.movingArea = false;
		objectPoolModel.PoolObject(model.previousAreaGroundTemplate);
		if(model.previousArea != null)
		{
			model.previousArea.gameObject.SetActive(false);
		}
		Coroutiner.StartCoroutine(Draw());
	}

	IEnumerator Draw()
	{
		yield return new WaitForEndOfFrame();
		// RemoveAllPreviousActorsCommand handles this event and reads previousArea.
		Messenger.Broadcast("REMOVE_ALL_ACTORS");
		Messenger.Broadcast("DRAW_NEW_AREA");
	}
}
