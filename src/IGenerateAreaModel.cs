/*
 * Model for area generation, holding the area prefabs, the lists of generated, available, siege
 * and ordered areas, the current and previous area with their ground templates, and counters.
 * Per-area metadata is stored against an area's Transform through setter and getter pairs covering
 * actor data, kills needed, ground template name, and display-from and remove-after counts. The
 * display and remove counts are set for a single area, but they are queried back as lists of
 * Transforms that match a count and an AreaType.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IGenerateAreaModel 
{
	GameObject areas { get; set; }
	GameObject introArea { get; set; }
	GameObject siegeAreas { get; set; }
	GameObject areaOutputObject { get; set; }
	List<GameObject> tutorialAreas { get; set; }
	List< Transform > generatedAreas{ get; set; }
	List< Transform > availableAreas{ get; set; }

	void StoreAreaActorData( ActorLevelData actorLevelData, Transform parentArea );
	List< ActorLevelData > GetAreaActorData( Transform area );
	void SetKillsNeededToEndArea( int killsNeededToEndArea, Transform parent );
	/// <summary>
	/// Unlike SetKillsNeededToEndArea, this takes no Transform, so the model itself must know which
	/// area is current.
	/// </summary>
	int GetKillsNeedeToEndCurrentArea();
	void SetDisplayFromAreaCount( int displayFromAreaCount, Transform parent, AreaType areaType );
	List< Transform > GetDisplayFromAreaCount( int count, AreaType areaType );
	void SetRemoveAfterAreaCount( int removeAfterAreaCount, Transform parent, AreaType areaType );
	List< Transform > GetRemoveAfterAreaCount( int count, AreaType areaType );
	void SetAreaGroundTemplate( string groundTemplateName, Transform transform );
	string GetAreaGroundTemplateName( Transform transform );
	
	List< Transform > availableSiegeAreas{ get; set; }	
	int groundTemplateAreaPoolCount { get; set; }	
	List< string > groundTemplateNames { get; set; }
	GameObject currentAreaGroundTemplate { get; set; }
	GameObject previousAreaGroundTemplate { get; set; }

	Transform currentArea { get; set; }
	Transform previousArea { get; set; }
	Transform startFromArea { get; set; }
	
	List< Transform > areaOrderList { get; set; }
	
	int siegeAreaMod { get; set; }
	int areaCounter { get; set; }
	int areaTemplateToUseCount { get; set; }
	
	bool movingArea { get; set; }
}
