/*
 * Keeps in-game pop-up labels in one list per PopUpTextType, oldest first, so callers can take
 * back the oldest label of a type. A separate flat list supports removal by position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopUpTextModel
{
    private Dictionary<PopUpTextType, List<InGamePopUpLabel>> popUpDic = null;
	public PopUpTextModel()
	{	
        // Every enum value gets an empty list up front, so AddLabel and RemoveOldestLabel can
        // index any type without a key check.
        popUpDic = new Dictionary<PopUpTextType, List<InGamePopUpLabel>>(PopUpTextTypeEnumComparer.Instance);
        System.Array popUpTypes = System.Enum.GetValues(typeof(PopUpTextType));
		foreach(PopUpTextType popUpType in popUpTypes)
		{
			popUpDic[popUpType] = new List<InGamePopUpLabel>();
		}
	}
	
	public void AddLabel(InGamePopUpLabel label, PopUpTextType type)
	{
		popUpDic[type].Add(label);
	}
	
	public List<InGamePopUpLabel> GetPopUpTextTypes(PopUpTextType type)
    {
		if(popUpDic.ContainsKey(type))
		{
			return popUpDic[type];
		}
		
		return null;
	}
	
	public InGamePopUpLabel RemoveOldestLabel(PopUpTextType type)
	{	
		// Returns null when that type has no labels.
		if(popUpDic[type].Count > 0)
        {
			InGamePopUpLabel popUpLabel = popUpDic[type][0];
			popUpDic[type].Remove(popUpLabel);
			return popUpLabel;
		}
		
		return null;
	}
	
	public void RemoveLabel(InGamePopUpLabel inGamePopUpLabel, PopUpTextType type)
	{
        popUpDic[type].Remove(inGamePopUpLabel);
    }
	
	private IList<InGamePopUpLabel> popUpLabels = new List<InGamePopUpLabel>();
	public void AddPopUpLabel(InGamePopUpLabel inGamePopUpLabel){
		popUpLabels.Add(inGamePopUpLabel);
	}
	
	public InGamePopUpLabel RemovePopUpLabelAt(int pos){
		// pos must be within the list; otherwise the indexer throws ArgumentOutOfRangeException.
		InGamePopUpLabel label = popUpLabels[pos];
		popUpLabels.RemoveAt(pos);
		return label;
	}
	
}
