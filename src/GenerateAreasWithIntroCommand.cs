/*
 * Chooses the next area in priority order. On the first generation it uses the intro area, once.
 * While the tutorial plays it uses the tutorial area for each step. After that, every
 * siegeAreaMod-th area is a siege area and the rest are random picks from the base.
 * GenerateNewArea sets addActors, and SetUpArea reads it afterwards, so the intro gets none of the
 * base setup broadcasts.
 */
using System.Collections.Generic;
using UnityEngine;
public class GenerateAreasWithIntroCommand : GenerateAreaCommandBase { 
    [IoC.Inject]
    public TutorialModel tutorialModel {private get; set;}
    [IoC.Inject]
    public DifficultyModel difficultyModel {private get; set;}
	bool addActors;
    
	protected override Transform GenerateNewArea(List<Transform> list) {
		addActors = true;
		if(generateAreaModel.introArea != null && generateAreaModel.areaCounter == 0) {
			addActors = false;
			return GenerateIntro();
		} else if (tutorialModel.playTutorial && tutorialModel.tutorialStep < generateAreaModel.tutorialAreas.Count) {
			return GenerateTutorial();
		} else {
			// Example: with siegeAreaMod 5, areaCounter values 4, 9 and 14 give siege areas. The
			// areaCounter != 0 test only matters when siegeAreaMod is 1.
			if((generateAreaModel.areaCounter+1) % generateAreaModel.siegeAreaMod == 0 && generateAreaModel.areaCounter != 0){
				return GenerateSiegeArea();
			} else { 
				return base.GenerateNewArea(list);
			}
		}
	}
	
	private Transform GenerateIntro() {
		Transform introArea = generateAreaModel.introArea.transform;
		introArea.parent = generateAreaModel.areaOutputObject.transform;
		areaModel.introArea = true;
		// Clearing introArea makes this branch run only once.
		generateAreaModel.introArea = null;
		return introArea;
	}
	
	private Transform GenerateTutorial() {
		Transform tutorialArea = generateAreaModel.tutorialAreas[tutorialModel.tutorialStep].transform;
		tutorialArea.parent = generateAreaModel.areaOutputObject.transform;
		tutorialArea.gameObject.SetActive(true);
		areaModel.introArea = false;
		// Neither the intro nor a tutorial area increments areaCounter, so siege spacing counts
		// only ordinary and siege areas.
		AddGroundTemplate(tutorialArea);
		return tutorialArea;
	}
	
	private Transform GenerateSiegeArea() {
        Transform area = base.GenerateNewArea(generateAreaModel.availableSiegeAreas);
        areaModel.siegeArea = true;
        areaModel.coinArea = false;
        areaModel.introArea = false;
        Messenger.Broadcast("SIEGE_AREA");
        return area;
	}
	
    /******************************SET UP AREA***************************************/
    protected override void SetUpArea(Transform area) {
        if(addActors) {
            base.SetUpArea(area);
        }   
    }
}
