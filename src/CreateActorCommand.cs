/*
 * Wraps one ActorData in level data with a single stage holding a single entry, then broadcasts
 * ADD_ACTOR, so AddActorCommand adds exactly this actor.
 */
using UnityEngine;
using System.Collections.Generic;
using Command;

public class CreateActorCommand : ICommand{

	public ActorData actorData{
		private get;
		set;
	}
	
	public void Execute ()
	{
		List<ActorData> actorDatas = new List<ActorData>();
		actorDatas.Add(actorData);

		AreaListData areaListData = new AreaListData();
		areaListData.actorDataList = actorDatas;
		List<AreaListData> areaListDatas = new List<AreaListData >();
		areaListDatas.Add(areaListData);

		ActorLevelData actorLevelData = new ActorLevelData();
		// With stepper 1 and only one stage, the stage index clamps to 0 for any area counter.
		actorLevelData.elementAreaStepper = 1;
		actorLevelData.areaDataChangedByAreaStepper = areaListDatas;
		Messenger.Broadcast<ActorLevelData>("ADD_ACTOR",actorLevelData);
	}
}
