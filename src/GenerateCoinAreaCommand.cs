/*
 * Builds a coin area from a randomly chosen ground template alone and flags it as a coin area.
 * SetUpArea skips actors and the bomb and only moves the player.
 */
using System.Collections.Generic;
using UnityEngine;
public class GenerateCoinAreaCommand : GenerateAreaCommandBase {
    protected override Transform GenerateNewArea(List<Transform> list) {
        GameObject newArea = AddGroundTemplate();
        newArea.SetActive(true);

         //set up area
        generateAreaModel.areaCounter++;
        areaModel.siegeArea = false;
        areaModel.introArea = false;
        areaModel.coinArea = true;
        return newArea.transform;
    }
    
    private GameObject AddGroundTemplate() {
        int randIndex = Random.Range(0, generateAreaModel.groundTemplateNames.Count);
        string groundTemplateName = generateAreaModel.groundTemplateNames[randIndex];
        GameObject groundTemplate = objectPoolModel.GetObjectForType(groundTemplateName, true);
        groundTemplate.transform.localPosition = Vector3.zero;
        generateAreaModel.currentAreaGroundTemplate = groundTemplate;
        return groundTemplate;
    }
    
    /******************************SET UP AREA***************************************/
    protected override void SetUpArea(Transform area) {
        // Undoes the increment made in GenerateNewArea, so coin areas leave areaCounter, and with
        // it the siege spacing, unchanged.
        generateAreaModel.areaCounter--;
        Messenger.Broadcast("MOVE_PLAYER");
    }

}
