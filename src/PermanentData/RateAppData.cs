/*
 * Caches and persists whether the rate-app prompt may still be shown and when it was last
 * displayed. The flag is stored inverted: 0 means true and 1 means false.
 */
namespace PermanentData
{
	public class RateAppData
	{
		private const string RATE_APP = "RATE_APP";
		private const string LAST_DISPLAY_RATE_APP = "LAST_DISPLAY_RATE_APP";
		private int _lastDisplayRateApp;
		private bool rateAppDirty = true;
		private bool _rateApp = true;

		public IStoreDataService storeDataService { private get; set; }

		public bool rateApp
		{
			get
			{
				// Once the cached flag is false, the store is not read again; a set marks it dirty
				// so that a true value is reloaded on the next get.
				if(_rateApp && rateAppDirty)
				{
					_rateApp = storeDataService.GetInt(RATE_APP) == 0;
					rateAppDirty = false;
				}
				return _rateApp;
			}
			set
			{
				int rateAppInt = value?0:1;
				storeDataService.SetInt(RATE_APP, rateAppInt);
				_rateApp = value;
				rateAppDirty = true;
			}
		}

		public int lastDisplayRateApp
		{
			get
			{
				if(_lastDisplayRateApp == 0)
				{
					_lastDisplayRateApp = storeDataService.GetInt(LAST_DISPLAY_RATE_APP);
				}
				return _lastDisplayRateApp;
			}
			set
			{
				storeDataService.SetInt(LAST_DISPLAY_RATE_APP, value);
				_lastDisplayRateApp = value;
			}
		}
	}
}
