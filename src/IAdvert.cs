/*
 * Shows interstitial adverts and takes back-button presses, which return a bool.
 */
using UnityEngine;

public interface IAdvert
{
	void ShowInterstitial();
    bool OnBackPressed();
}
