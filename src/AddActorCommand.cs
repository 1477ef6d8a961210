/*
 * Adds one randomly chosen actor to the current area. Execute checks that the level data has a
 * list of stages. It then picks the stage for the current area counter and draws a random
 * ActorData from that stage. The actor is created through the factory, registered with the actor
 * model under the current area, and announced with ACTOR_ADDED.
 */
using IoC;
using UnityEngine;
using System.Collections.Generic;
using Command;

public class AddActorCommand : ICommand {

	[Inject]
	public IActorFactory actorFactory{
		private get;
		set;
	}
	
	[Inject]
	public ActorModel model{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}
	
	public ActorLevelData actorLevelData{
		private get;
		set;
	}
	
	public void Execute ()
	{
		// If the stage list is null or empty, nothing is added.
		if((actorLevelData.areaDataChangedByAreaStepper != null) && (actorLevelData.areaDataChangedByAreaStepper.Count > 0))
		{
			AddActorByAreaCount();
		}
	}

	void AddActorByAreaCount()
	{
		List<AreaListData> listOfAreas = actorLevelData.areaDataChangedByAreaStepper; 
		int areaCount = generateAreaModel.areaCounter - 1;
		int elementAreaStepper = actorLevelData.elementAreaStepper;
		// Example: areaCounter 7 with stepper 3 gives 6 / 3 = stage 2. A counter of 0 gives -1;
		// integer division turns that into 0 when the stepper is above 1, and the next line
		// handles a stepper of 1.
		int stageIndex = areaCount / elementAreaStepper;
		// Counters past the last stage keep using the last stage.
		if(stageIndex >= listOfAreas.Count ) stageIndex = (listOfAreas.Count-1); 
		stageIndex = (stageIndex == -1) ? 0 : stageIndex; 
		List<ActorData> actorDatas = listOfAreas[stageIndex].actorDataList;
		if(actorDatas.Count > 0)
		{
			// The upper bound is exclusive, so every entry from 0 to Count-1 can be picked.
			int randomIndex = UnityEngine.Random.Range(0, actorDatas.Count);
			ActorData actorData = actorDatas[randomIndex];
			AddActor(actorData, actorLevelData.parent);
		}
	}

	void AddActor(ActorData actorData, Transform parent)
	{
		GameObject area = generateAreaModel.currentArea.gameObject;
		// An explicit parent is kept; otherwise the actor is placed under the current area.
		if(actorData.parent == null) actorData.parent = area.transform;
		IActor createdActor = actorFactory.Create(actorData);
		model.AddActor(createdActor, area);

		Messenger.Broadcast<IActor, ActorData>("ACTOR_ADDED", createdActor, actorData);
	}
}
