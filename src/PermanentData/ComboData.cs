/*
 * Keeps a lifetime and a per-mission count of max combos, each cached in a field that is refreshed
 * from the store whenever it is 0. The lifetime setter writes to the store only if the value
 * exceeds the cached count, though the cache always takes the new value. The mission setter always
 * writes, and ClearMissionData uses it to zero both cache and store.
 */
using UnityEngine;

namespace PermanentData {
	public class ComboData {
		const string TOTAL_AMOUNT_OF_MAX_COMBOS = "TOTAL_AMOUNT_OF_MAX_COMBOS";
		const string TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION = "TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION";
		
		int _totalAmountOfMaxCombos;
		int _totalAmountOfMaxCombosInMission;
		
		public ComboData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public int totalAmountOfMaxCombos {
			get {
				if(_totalAmountOfMaxCombos == 0) {
					_totalAmountOfMaxCombos = storeDataService.GetInt(TOTAL_AMOUNT_OF_MAX_COMBOS);
				}
				
				return _totalAmountOfMaxCombos;
			}
			set {
				if(value > _totalAmountOfMaxCombos) {
					storeDataService.SetInt(TOTAL_AMOUNT_OF_MAX_COMBOS, value);
				}
				
				_totalAmountOfMaxCombos = value;
			}
		}
		
		public int totalAmountOfMaxCombosInMission {
			get {
				if(_totalAmountOfMaxCombosInMission == 0) {
					_totalAmountOfMaxCombosInMission = storeDataService.GetInt(TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION);
				}
				
				return _totalAmountOfMaxCombosInMission;
			}
			set {
				storeDataService.SetInt(TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION, value);
				_totalAmountOfMaxCombosInMission = value;
			}
		}
		
		public void ClearMissionData() {
			totalAmountOfMaxCombosInMission = 0;
		}
	}
}
