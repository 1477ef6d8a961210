/*
 * Keeps three area-completion counts, each cached in a field and backed by a fixed store key. A
 * cached 0 counts as not loaded, so a getter reads the store whenever its field is 0. The two
 * lifetime setters write to the store only when the new value exceeds the cached one, while the
 * mission setter always writes. ClearMissionData goes through that setter, so the store is zeroed
 * as well.
 */
namespace PermanentData {
	
	public class AreaData {
		const string TOTAL_AMOUNT_OF_AREAS_COMPLETE = "TotalAmountOfAreasComplete";
		const string HIGHEST_AMOUNT_OF_AREAS_COMPLETE = "HighestAmountOfAreasComplete";
		
		const string TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION = "TotalAmountOfAreasCompleteInMission";
		
		int _totalAmountOfAreasComplete;
		int _highestAmountOfAreasComplete;
		int _totalAmountOfAreasCompleteInMission;
		
		public AreaData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public int totalAmountOfAreasComplete {
			get {
				if(_totalAmountOfAreasComplete == 0) {
					_totalAmountOfAreasComplete = storeDataService.GetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE);
				}
				
				return _totalAmountOfAreasComplete;
			}
			set {
				// The test uses the cache, not the store: with 3 cached, setting 5 writes 5, while
				// setting 2 leaves the store at 3 and caches 2.
				if(value > _totalAmountOfAreasComplete) {
					storeDataService.SetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE, value);
				}
				
				_totalAmountOfAreasComplete = value;
			}
		}
		
		public int highestAmountOfAreasComplete {
			get {
				if(_highestAmountOfAreasComplete == 0) {
					_highestAmountOfAreasComplete = storeDataService.GetInt(HIGHEST_AMOUNT_OF_AREAS_COMPLETE);
				}
				
				return _highestAmountOfAreasComplete;
			}
			set {
				if(value > _highestAmountOfAreasComplete) {
					storeDataService.SetInt(HIGHEST_AMOUNT_OF_AREAS_COMPLETE, value);
				}
				
				_highestAmountOfAreasComplete = value;
			}
		}
		
		public int totalAmountOfAreasCompleteInMission {
			get {
				if(_totalAmountOfAreasCompleteInMission == 0) {
					_totalAmountOfAreasCompleteInMission = storeDataService.GetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION);
				}
				
				return _totalAmountOfAreasCompleteInMission;
			}
			set {
				storeDataService.SetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION, value);
				_totalAmountOfAreasCompleteInMission = value;
			}
		}
		
		public void ClearMissionData() {
			totalAmountOfAreasCompleteInMission = 0;
		}
	}
}
