/*
 * Tracks the player's mission set position and which numbered mission goals are complete, backing
 * both with the store.
 */
using System.Collections.Generic;

namespace PermanentData {
	
	public class MissionPositionData {
		const string MISSION_SET_POSITION = "MissionSetPosition";
		const string MISSION_GOAL_COMPLETE = "MissionGoalComplete";
		
		int _missionSetPosition;
		Dictionary<int, bool> missionGoalComplete = new Dictionary<int, bool>();
		
		public MissionPositionData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public int GetScoreMisisonMultiplier() {
			// The multiplier is the position plus one, so position 0 gives 1 and position 2 gives
			// 3.
			return missionSetPosition + 1;
		}
		
		public int missionSetPosition {
			get { 
				if(_missionSetPosition == 0) {
					_missionSetPosition = storeDataService.GetInt(MISSION_SET_POSITION);
				}
				
				return _missionSetPosition;
			}
			set { 
				if(value > _missionSetPosition) {
					storeDataService.SetInt(MISSION_SET_POSITION, value);
				}
				
				_missionSetPosition = value;
			}
		}
		
		public bool GetMissionGoalComplete(int goal) {
			if(missionGoalComplete.ContainsKey(goal)) {
				return missionGoalComplete[goal];
			} 
			
			// The key is the constant with the goal number appended, so goal 3 gives
			// "MissionGoalComplete3". The result, false included, is cached, so the store is read
			// once per goal.
			missionGoalComplete[goal] = storeDataService.GetInt(MISSION_GOAL_COMPLETE + goal) == 0 ? false : true;
			return missionGoalComplete[goal];
		}
		
		public void SetMissionGoalComplete(int goal, bool complete) {
			storeDataService.SetInt(MISSION_GOAL_COMPLETE + goal, complete == true ? 1 : 0);
			missionGoalComplete[goal] = complete;
		}
	}
}
