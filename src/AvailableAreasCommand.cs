/*
 * Keeps the lists of normal and siege areas that can be generated in step with the area counter.
 * For each type it first adds the areas the model lists for display at this count. It then removes
 * the areas the model lists for removal after this count.
 */
using UnityEngine;
using Command;
using IoC;
using System.Collections.Generic;

public class AvailableAreasCommand : ICommand {

	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}

	public void Execute ()
	{
		AddAreas(AreaType.Area, generateAreaModel.availableAreas);
		AddAreas(AreaType.Siege, generateAreaModel.availableSiegeAreas);
		// Removal runs after adding, so an area in both model lists ends up removed.
		RemoveAreas(AreaType.Area, generateAreaModel.availableAreas);
		RemoveAreas(AreaType.Siege, generateAreaModel.availableSiegeAreas);
	}

	void AddAreas(AreaType areaType, List<Transform> list)
	{
		int areaCount = generateAreaModel.areaCounter;
		List<Transform> toDisplay = generateAreaModel.GetDisplayFromAreaCount(areaCount, areaType);
		if(toDisplay != null)
		{
			for (int i = 0; i < toDisplay.Count; i++) 
			{
				Transform area = toDisplay[i];
				// The Contains check prevents duplicates, because this command runs on more than
				// one event.
				if(!list.Contains(area))
				{
					list.Add(area);
				}
			}
		}
	}

	void RemoveAreas(AreaType areaType, List<Transform> list)
	{
		int areaCount = generateAreaModel.areaCounter;
		// At count 0 nothing is removed.
		if(areaCount > 0)
		{
			List<Transform> toRemove = generateAreaModel.GetRemoveAfterAreaCount(areaCount, areaType);
			if(toRemove != null)
			{
				for (int i = 0; i < toRemove.Count; i++) 
				{
					Transform area = toRemove[i];
					if(list.Contains(area))
					{
						list.Remove(area);
					}
				}
			}
		}
	}
}
