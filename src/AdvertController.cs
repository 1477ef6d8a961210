/*
 * Shows an interstitial advert half a second after injection, running in a coroutine so OnInject
 * returns at once.
 */
using UnityEngine;
using IoC;
using System.Collections;

public class AdvertController : IInitialize {

	[Inject]
	public IAdvert advert{
		private get;
		set;
	}
	
	public void OnInject ()
	{
        Coroutiner.StartCoroutine(ShowInterstitial());
	}

    IEnumerator ShowInterstitial()
    {
        yield return new WaitForSeconds(0.5f);
        advert.ShowInterstitial();
    }
}
