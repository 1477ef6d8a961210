// Stands in for the Chartboost ads plugin (Chartboost.CBBinding): calls are logged; no ad is ever
// shown, so the back key is never taken by one.
using UnityEngine;

namespace Chartboost
{
	public static class CBBinding
	{
		public static void init()
		{
			Debug.Log("Chartboost: started");
		}

		public static void forceOrientation(ScreenOrientation orientation)
		{
			Debug.Log("Chartboost: orientation " + orientation);
		}

		public static void showInterstitial(string location)
		{
			Debug.Log("Chartboost: interstitial asked for, none shown");
		}

		public static bool onBackPressed()
		{
			return false;
		}
	}
}
