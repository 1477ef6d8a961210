/*
 * Moves every siege and game area out of its holder into the area output object at z 11 and
 * activates it, and places the tutorial areas there too. It then asks for the first area. At the
 * end of the frame it unloads unused assets, hides every stored area and tutorial area, and
 * broadcasts STORE_ALL_AREAS_COMPLETE. GENERATE_NEW_AREA is sent while all areas are still active.
 */
using System.Collections;
using UnityEngine;
public class StoreAllAreaInfoCommand : Command.ICommand {
    [IoC.Inject]
    public IGenerateAreaModel generateAreaModel {private get; set;}
    
    public void Execute() {
        // All areas share this single position.
        Vector3 position = new Vector3(0,0,11);
        GenerateSiegeAreas(position);
        GenerateGameAreas(position);
        GenerateTutorialAreas(position);
        Messenger.Broadcast("GENERATE_NEW_AREA");
        Coroutiner.StartCoroutine(AfterAreaGeneration());
    }

    private void GenerateSiegeAreas(Vector3 pos) {
        Transform areasHolder = generateAreaModel.siegeAreas.transform;
        GenerateAreas(areasHolder, pos);
    }

    private void GenerateGameAreas(Vector3 pos) {
        Transform areasHolder = generateAreaModel.areas.transform;
        GenerateAreas(areasHolder, pos);
    }

    private void GenerateAreas(Transform areasHolder, Vector3 pos) {
        // Always takes child 0, because reparenting removes it from the holder; childCount drops
        // by one on each pass until the holder is empty.
        while(areasHolder.childCount > 0) {
            Transform area = areasHolder.GetChild(0);
            area.transform.parent = generateAreaModel.areaOutputObject.transform;
            area.gameObject.transform.position = pos;
            area.gameObject.SetActive(true);
            // generatedAreas collects areas from both holders. Tutorial areas are not added and
            // are handled separately.
            generateAreaModel.generatedAreas.Add(area);
        }
    }
    
    private void GenerateTutorialAreas(Vector3 pos) {
        int tutCount = generateAreaModel.tutorialAreas.Count;
        for(int i = 0; i < tutCount; i++) {
            Transform area = generateAreaModel.tutorialAreas[i].transform;
            area.transform.parent = generateAreaModel.areaOutputObject.transform;
            area.gameObject.transform.position = pos;
            area.gameObject.SetActive(true);
        }
    }

    private IEnumerator AfterAreaGeneration() {
        yield return new WaitForEndOfFrame();
        Resources.UnloadUnusedAssets();
        HideAreas();
        Messenger.Broadcast("STORE_ALL_AREAS_COMPLETE");   
    }

    private void HideAreas() {
        // The siege holder is deactivated as well, even though its children have been moved out.
        generateAreaModel.siegeAreas.SetActive(false);
        Transform area = null;
        for(int i = 0; i < generateAreaModel.generatedAreas.Count; i++){
            area = generateAreaModel.generatedAreas[i];
            area.gameObject.SetActive(false);
        }
        for(int i = 0; i < generateAreaModel.tutorialAreas.Count; i++){
            area = generateAreaModel.tutorialAreas[i].transform;
            area.gameObject.SetActive(false);
        }
    }
    
}
