/*
 * Replaces the current play area. The current area and ground template are saved as previous, then
 * a new area is picked, set up through broadcasts, and announced with POSITION_AREA. DRAW_NEW_AREA
 * follows at the end of the frame. Subclasses override GenerateNewArea, AddGroundTemplate and
 * SetUpArea to change how an area is chosen and filled, while this base keeps the order of the
 * steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class GenerateAreaCommandBase : Command.ICommand {
    [IoC.Inject]
    public IGenerateAreaModel generateAreaModel { protected get; set;}
    
    [IoC.Inject]
    public AreaModel areaModel { protected get; set; }
    
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {protected get; set;}
    
    public void Execute() {
        GenerateNewAreaAndChange();
    }
    
    private void GenerateNewAreaAndChange() {
        NewArea();
        Coroutiner.StartCoroutine(Draw());
    }
    
    private void NewArea() {
        // The previous area must be saved before GenerateNewArea, because the random pick avoids
        // repeating previousArea.
        generateAreaModel.previousArea = generateAreaModel.currentArea;
        generateAreaModel.previousAreaGroundTemplate = generateAreaModel.currentAreaGroundTemplate;
        Transform newArea = GenerateNewArea(generateAreaModel.availableAreas);
        generateAreaModel.currentArea = newArea;
        SetUpArea(newArea);
        Messenger.Broadcast("POSITION_AREA");
    }
    
    private IEnumerator Draw() {
        // Waiting for the end of the frame lets listeners to POSITION_AREA and to the setup
        // broadcasts run before drawing.
        yield return new WaitForEndOfFrame();
        Messenger.Broadcast("DRAW_NEW_AREA");
    }
    
    protected virtual Transform GenerateNewArea(List<Transform> list) {
        int listCount = list.Count;
        // The int overload excludes the upper bound, so the index is 0 to listCount-1. An empty
        // list makes list[randIndex] throw.
        int randIndex = Random.Range(0,listCount);
        Transform newArea = list[randIndex];
        //make sure previous area is not repeated
        while(newArea == generateAreaModel.previousArea && listCount > 1) {
            randIndex = Random.Range(0,listCount);
            newArea = list[randIndex];
        }
        AddGroundTemplate(newArea);
        newArea.gameObject.SetActive(true);
        // Counts generated areas; GenerateAreasWithIntroCommand reads it to place the intro and
        // siege areas.
        generateAreaModel.areaCounter++;
        //set up area
        areaModel.siegeArea = false;
        areaModel.coinArea = false;
        areaModel.introArea = false;
        return newArea;
    }
    
    protected virtual void AddGroundTemplate(Transform area) {
        string groundTemplateName = generateAreaModel.GetAreaGroundTemplateName(area);
        GameObject groundTemplate = objectPoolModel.GetObjectForType(groundTemplateName, true);
        groundTemplate.transform.parent = area;
        groundTemplate.transform.localPosition = Vector3.zero;
        generateAreaModel.currentAreaGroundTemplate = groundTemplate;
    }
    
    protected virtual void SetUpArea(Transform area) {
        //kills needed to end area
        areaModel.killsNeededToEndArea = generateAreaModel.GetKillsNeedeToEndCurrentArea();
        //actors
        List<ActorLevelData> actors = generateAreaModel.GetAreaActorData(area);
        // A null actor list means no ADD_ACTOR broadcasts for this area.
        if(actors != null) {
            for(int i = 0; i < actors.Count; i++) {
                ActorLevelData data = actors[i];
                Messenger.Broadcast<ActorLevelData>("ADD_ACTOR", data);
            }
        }
        //power up bomb
        Messenger.Broadcast("ADD_ENVIRONMENT_POWER_UP_BOMB");
        //move player
        Messenger.Broadcast("MOVE_PLAYER");
    }

}
