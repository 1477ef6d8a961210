/*
 * Wraps the Chartboost binding as the game's advert service. It initialises the SDK with a forced
 * landscape-left orientation on injection and again each time the application resumes from pause,
 * shows interstitials, and passes back-button presses to the SDK.
 */
using UnityEngine;

/// <summary>
/// Utility class to communicate with Chartboost Android
/// </summary>
public class ChartBoostAndroid : IoC.IInitialize, IAdvert
{
	public void OnInject()
	{
		Messenger.AddListener<bool>("APPLICATION_PAUSE", InitFromPause);
		Init();
	}
	private void InitFromPause(bool pauseStatus)
	{
		if(!pauseStatus) {
			Init();
		}
	}
	
	private void Init() {
		Chartboost.CBBinding.init();
		Chartboost.CBBinding.forceOrientation(ScreenOrientation.LandscapeLeft);
	}
	
	public void ShowInterstitial() {
        Debug.Log ("ShowInterstitial");
		Chartboost.CBBinding.showInterstitial(null);
	}
	
	public bool OnBackPressed() {
		return Chartboost.CBBinding.onBackPressed();	
	}
}
