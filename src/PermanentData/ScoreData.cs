namespace PermanentData
{
	/// <summary>
	/// Score wrapper. This class handles all of the Score data and how it's saved or loaded
	/// from the device's permanent store
	/// </summary>
	public class ScoreData
	{
		private const string BEST_SCORE = "BEST_SCORE";
		private const string TOTAL_EVER_SCORED = "TOTAL_EVER_SCORED";
		private const string TOTAL_EVER_SCORED_IN_MISSION = "TOTAL_EVER_SCORED_IN_MISSION";
		private int _bestScore;
		private int _totalEverScored;
		private int _totalEverScoredInMission;

		public IStoreDataService storeDataService { private get; set; }

		public int bestScore
		{
			get
			{
				// Zero is treated as "not loaded"; a player with no best score hits the store on
				// every read.
				if(_bestScore == 0)
				{
					_bestScore = storeDataService.GetInt(BEST_SCORE);
				}
				return _bestScore;
			}
			set
			{
				// Only values above the stored best are persisted, but the cache takes any value, so
				// a lower set is lost on restart. Example: stored 500, set 300, cache shows 300, next
				// launch shows 500.
				if(value > storeDataService.GetInt(BEST_SCORE))
				{
					storeDataService.SetInt(BEST_SCORE, value);
				}
				_bestScore = value;
			}
		}

		public int totalEverScored
		{
			get
			{
				if(_totalEverScored == 0)
				{
					_totalEverScored = storeDataService.GetInt(TOTAL_EVER_SCORED);
				}
				return _totalEverScored;
			}
			set
			{
				// Compared with the cache, which follows every set, so a total that ScoreModel.ResetScore
				// lowered is persisted at the next higher set.
				if(value>_totalEverScored)
				{
					storeDataService.SetInt(TOTAL_EVER_SCORED, value);
				}
				_totalEverScored = value;
			}
		}

		public int totalEverScoredInMission
		{
			get
			{
				if(_totalEverScoredInMission == 0)
				{
					_totalEverScoredInMission = storeDataService.GetInt(TOTAL_EVER_SCORED_IN_MISSION);
				}
				return _totalEverScoredInMission;
			}
			set
			{
				// Written unconditionally so ClearMissionData can reset it to 0.
				storeDataService.SetInt(TOTAL_EVER_SCORED_IN_MISSION, value);
				_totalEverScoredInMission = value;
			}
		}

		public void ClearMissionData()
		{
			totalEverScoredInMission = 0;
		}

	}
}
