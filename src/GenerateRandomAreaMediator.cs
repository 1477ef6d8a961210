using System.Collections.Generic;
using UnityEngine;
using IoC;

/// <summary>
/// This class is used to set the generate area model information, so that it can select
/// and generate the areas for the game.
/// </summary>
public class GenerateRandomAreaMediator : MonoBehaviour
{
	public GameObject areaOutputObject;
	public GameObject introArea;

	public GameObject siegeAreas;

	public GameObject areas;
	public List<GameObject> tutorialAreas;

	public List<GameObject> groundTemplates;

	[CommentInt("This will display a siege area at every 'siegeAreaMod' count, so if this is set to 7, then it will play the siege area every 7 areas.")]
	public int siegeAreaMod = 7;

	[Inject]
	public IGenerateAreaModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);

		model.areaOutputObject = areaOutputObject;
		model.areas = areas;
		model.introArea = introArea;
		model.siegeAreas = siegeAreas;
		model.tutorialAreas = tutorialAreas;
		model.siegeAreaMod = siegeAreaMod;
		// Only template names are kept. They are appended to the model's list, so running this
		// twice adds duplicates.
		for (int i = 0; i < groundTemplates.Count; i++)
		{
			model.groundTemplateNames.Add (groundTemplates[i].name);
		}
		// Broadcast only once every model field is filled in.
		Messenger.Broadcast (AreaMessage.STORE_ALL_AREA_INFO);

		Destroy(this);
	}
}
