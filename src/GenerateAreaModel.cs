using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Model to save ALL data related to Area Generation.
/// </summary>
public class GenerateAreaModel : IGenerateAreaModel {
    // actual areas, these should be all the generated areas.
    private List<Transform> _availableAreas = new List<Transform>();
    /// <summary>
    /// Areas already placed in the level, kept apart from the pools they are drawn from.
    /// </summary>
    private List<Transform> _generatedAreas = new List<Transform>();
    private List<Transform> _availableSiegeAreas = new List<Transform>();

    // a list of names of ground templates.
    private int _groundTemplateAreaPoolCount = 2;
    /// <summary>
    /// Filled from outside; nothing in this class keeps it in step with
    /// groundTemplateAreaPoolCount.
    /// </summary>
    private List<string> _groundTemplateNames = new List<string>();

    // public variables for storing objects related to the generation.
    public GameObject areas { get; set; }
    public GameObject introArea { get; set; }
    public GameObject siegeAreas { get; set; }

    /// <summary>
    /// the list of areas that we want to use.
    /// </summary>
    public List<Transform> availableAreas {
        // The setter swaps the whole list, so a caller holding the old list no longer sees
        // changes.
        get { return _availableAreas; }
        set { _availableAreas = value; }
    }
    public List<Transform> generatedAreas {
        get { return _generatedAreas; }
        set { _generatedAreas = value; }
    }
    public List<Transform> availableSiegeAreas {
        get { return _availableSiegeAreas; }
        set { _availableSiegeAreas = value; }
    }

    /// <summary>
    /// the count of different ground templates we want to use.
    /// </summary>
    public int groundTemplateAreaPoolCount {
        get { return _groundTemplateAreaPoolCount; }
        set { _groundTemplateAreaPoolCount = value; }
    }
    public List<string> groundTemplateNames {
        get { return _groundTemplateNames; }
        set { _groundTemplateNames = value; }
    }

    public GameObject areaOutputObject { get; set; }

    /// <summary>
    /// a list of tutorial areas that we can use for the first few areas.
    /// </summary>
    public List<GameObject> tutorialAreas { get; set; }

    public GameObject currentAreaGroundTemplate { get; set; }
    public GameObject previousAreaGroundTemplate { get; set; }

    public Transform currentArea { get; set; }
    public Transform previousArea { get; set; }
    public Transform startFromArea { get; set; }
    /// <summary>
    /// Alist to the generated area order. 
    /// </summary>
    public List<Transform> areaOrderList { get; set; }

    // modifies the order of the areas so that higher areas get siege areas generated for them.
    public int siegeAreaMod { get; set; }

    // keeps track of the areas generated so far
    public int areaCounter { get; set; }

    // the amount of area of a certain type we want to generate before adding the new type.
    // not completly depricated, but used for a backcheck system in GenerateArea.
    public int areaTemplateToUseCount { get; set; }

    // used to tell the input manager that we are currently moving the area
    // so do NOT process actor/power up clicking.
    public bool movingArea { get; set; }

    // Map that stores ActorLevelData by an area
    private Dictionary<Transform, List<ActorLevelData>> areaActorLevelData = new Dictionary<Transform, List<ActorLevelData>>();
    // Map that stores KillsNeeded value for an area, for spawning the exit
    private Dictionary<Transform, int> areaKillsNeeded = new Dictionary<Transform, int>();
    // Map that stores areas by area count, for displaying.
    private Dictionary<int, Dictionary<AreaType, List<Transform>>> displayFromArea = new Dictionary<int, Dictionary<AreaType, List<Transform>>>();
    // Map that stores areas by area count, for removing.
    private Dictionary<int, Dictionary<AreaType, List<Transform>>> removeAfterArea = new Dictionary<int, Dictionary<AreaType, List<Transform>>>();
    // Map that stores area transforms with ground template names
    private Dictionary<Transform, string> groundTemplateDictionary = new Dictionary<Transform, string>();

    /// <summary>
    /// Saves ActorLevelData for a specific area transform, or adds a data to the list if it exists.
    /// </summary>
    public void StoreAreaActorData(ActorLevelData actorLevelData, Transform parentArea) {
        // Creates the list on first use, so repeat calls for one area add to the same list.
        if (!areaActorLevelData.ContainsKey(parentArea)) {
            areaActorLevelData[parentArea] = new List<ActorLevelData>();
        }
        areaActorLevelData[parentArea].Add(actorLevelData);
    }
    /// <summary>
    /// Gets all ActorLevelData for a specific area transform, or returns null
    /// </summary>
    public List<ActorLevelData> GetAreaActorData(Transform area) {
        // Returns the stored list itself, so a caller that changes it changes the model.
        return areaActorLevelData.ContainsKey(area) ? areaActorLevelData[area] : null;
    }

    /// <summary>
    /// Determine the required kills needed to complete an area, to spawn the exit.
    /// Since some areas do NOT spawn any enemies, we need to look at the templates
    /// and determine the actual spawning, counting the waiting and visual cues.
    /// </summary>
    public void SetKillsNeededToEndArea(int killsNeededToEndArea, Transform parent) {
        // Overwrites any earlier value for the same area.
        areaKillsNeeded[parent] = killsNeededToEndArea;
    }
    public int GetKillsNeedeToEndCurrentArea() {
        // An area with no stored value counts as needing zero kills, as does a null currentArea
        // lookup failing... only if the key is absent.
        return areaKillsNeeded.ContainsKey(currentArea) ? areaKillsNeeded[currentArea] : 0;
    }

    /// <summary>
    /// Creates a structured Dictionary with areaCount and AreType as keys and a list for all those transforms for it.
    /// This way the DisplayArea/RemoveArea don't have to do foreach loops with string comparison to determine what to display.
    /// </summary>
    public void SetDisplayFromAreaCount(int displayFromAreaCount, Transform area, AreaType areaType) {
        // Both type lists are created together, so a lookup for either type never misses once the
        // count exists.
        if (!displayFromArea.ContainsKey(displayFromAreaCount)) {
            displayFromArea[displayFromAreaCount] = new Dictionary<AreaType, List<Transform>>(AreaTypeEnumComparer.displayInstance);
            displayFromArea[displayFromAreaCount][AreaType.Area] = new List<Transform>();
            displayFromArea[displayFromAreaCount][AreaType.Siege] = new List<Transform>();
        }
        displayFromArea[displayFromAreaCount][areaType].Add(area);
    }
    public List<Transform> GetDisplayFromAreaCount(int count, AreaType areaType) {
        // Null only when no area was ever registered for this count; a registered count with no
        // areas of this type gives an empty list.
        return displayFromArea.ContainsKey(count) ? displayFromArea[count][areaType] : null;
    }
    public void SetRemoveAfterAreaCount(int removeAfterAreaCount, Transform area, AreaType areaType) {
        // A count of zero or below is never stored, so such areas are never returned for removal.
        if (removeAfterAreaCount > 0) {
            if (!removeAfterArea.ContainsKey(removeAfterAreaCount)) {
                removeAfterArea[removeAfterAreaCount] = new Dictionary<AreaType, List<Transform>>(AreaTypeEnumComparer.removeInstance);
                removeAfterArea[removeAfterAreaCount][AreaType.Area] = new List<Transform>();
                removeAfterArea[removeAfterAreaCount][AreaType.Siege] = new List<Transform>();
            }
            removeAfterArea[removeAfterAreaCount][areaType].Add(area);
        }
    }
    public List<Transform> GetRemoveAfterAreaCount(int count, AreaType areaType) {
        return removeAfterArea.ContainsKey(count) ? removeAfterArea[count][areaType] : null;
    }

    /// <summary>
    /// Binds area transform and ground template produced for this area. 
    /// Used for updating transforms with shadow ground templates.
    /// </summary>
    public void SetAreaGroundTemplate(string groundTemplateName, Transform transform) {
        groundTemplateDictionary[transform] = groundTemplateName;
    }
    public string GetAreaGroundTemplateName(Transform transform) {
        // Throws KeyNotFoundException if no template was set for this transform, unlike the other
        // getters.
        return groundTemplateDictionary[transform];
    }

}
