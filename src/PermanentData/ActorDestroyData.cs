/*
 * Counts destroyed actors per ActorType, once over all time and once for the current mission,
 * keeping each count in a dictionary and writing every change straight to the store. Store keys
 * are the enum name, with "_Mission" appended for the mission count. A count is loaded from the
 * store the first time it is touched, EnumerateActorDestroyedCount raises both counts together,
 * and ClearMissionData zeroes every mission key. storeDataService must be set before any call.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PermanentData {
	public class ActorDestroyData {
		public ActorDestroyData () {
			actorTypeDestroyedCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.dataInstance);	
			actorTypeDestroyedInMissionCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.dataMissionInstance);	
		}
		
		public IStoreDataService storeDataService { private get; set; }
		
		Dictionary<ActorType, int> actorTypeDestroyedCount;
		Dictionary<ActorType, int> actorTypeDestroyedInMissionCount;
	
		public void EnumerateActorDestroyedCount(ActorType actorType) {
			string key = actorType.ToString();
			
			// Seeding the cache from the store first lets the count continue across sessions: a
			// stored 4 is cached, incremented to 5, and 5 is written back.
			if(!actorTypeDestroyedCount.ContainsKey(actorType)) {
				actorTypeDestroyedCount[actorType] = storeDataService.GetInt(key);
			}
			
			int destroyCount = ++actorTypeDestroyedCount[actorType];
			storeDataService.SetInt(key, destroyCount);
			
			EnumerateActorDestroyedInMissionCount(actorType);
		}
		
		public int GetActorTypeDestroyedCount(ActorType actorType) {
			if(actorTypeDestroyedCount.ContainsKey(actorType)) {
				return actorTypeDestroyedCount[actorType];
			} else {
				int actorCount = storeDataService.GetInt(actorType.ToString());
				actorTypeDestroyedCount[actorType] = actorCount;
				return actorCount;
			}
		}
		
		void EnumerateActorDestroyedInMissionCount(ActorType actorType) {
			string key = actorType.ToString() + "_Mission";
			
			if(!actorTypeDestroyedInMissionCount.ContainsKey(actorType)) {
				actorTypeDestroyedInMissionCount[actorType] = storeDataService.GetInt(key);
			}
			
			int destroyCount = ++actorTypeDestroyedInMissionCount[actorType];
			storeDataService.SetInt(key, destroyCount);
		}
		
		public int GetActorTypeDestroyedInMissionCount(ActorType actorType) {
			if(actorTypeDestroyedInMissionCount.ContainsKey(actorType)) {
				return actorTypeDestroyedInMissionCount[actorType];
			} else {
				string key = actorType.ToString() + "_Mission";
				int actorCount = storeDataService.GetInt(key);
				actorTypeDestroyedInMissionCount[actorType] = actorCount;
				return actorCount;
			}
		}
		
		public void ClearMissionData() {
			Array values = Enum.GetValues(typeof(ActorType));
			
			// Every enum value is zeroed in the store, not just the cached ones, so mission counts
			// never loaded this session are reset too.
			foreach(ActorType actorType in values) {
				string key = actorType.ToString() + "_Mission";
				storeDataService.SetInt(key, 0);
			}
			
			actorTypeDestroyedInMissionCount.Clear();
		}
	}
}
