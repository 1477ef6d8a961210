using System.Collections.Generic;
using UnityEngine;
using IoC;

/// <summary>
/// This class is used to set the generate area model information, so that it can select
/// and generate the areas for the game.
/// </summary>
public class GenerateAreaInOrderMediator : MonoBehaviour
{
	public GameObject parent;
	public GameObject areas;
	public Transform startFromArea;
	public List<Transform> areaOrderList = new List<Transform> ();

	[Inject]
	public IGenerateAreaModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);

		// The list is passed by reference, so later changes to areaOrderList are seen through the
		// model.
		model.areaOutputObject = parent;
		model.areas = areas;
		model.areaOrderList = areaOrderList;
		model.startFromArea = startFromArea;

		// Sent only after every model field is set, so listeners find them filled.
		Messenger.Broadcast(AreaMessage.GENERATE_NEW_AREA);

		Destroy(this);
	}
}
