/*
 * Copies this placeholder's parent and local position into every actor of every area entry in its
 * ActorLevelData. It then hands that data on through STORE_AREA_ACTOR and destroys the whole
 * placeholder GameObject, not just this component.
 */
using UnityEngine;

public class ActorGeneratorMediator : MonoBehaviour
{
	public ActorLevelData actorLevelData;

	// Use this for initialization
	public void Start () 
	{
		actorLevelData.parent = transform.parent;

		for (int i = 0; i < actorLevelData.areaDataChangedByAreaStepper.Count; i++)
		{
			foreach (var actor in actorLevelData.areaDataChangedByAreaStepper[i].actorDataList)
			{
				actor.position = transform.localPosition;
			}
		}

		Messenger.Broadcast (AreaMessage.STORE_AREA_ACTOR, actorLevelData);

		Destroy (gameObject);
	}
}
