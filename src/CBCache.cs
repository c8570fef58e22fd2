/*
 * Drives Chartboost interstitials from AppController flags, polled each frame only while NoAds is
 * false. CacheCB triggers one cache request. ShowCB waits until AdsCached is true, then shows the
 * ad, clears AdsCached and ShowCB, and sets CacheCB so the next frame caches a replacement.
 * Chartboost callbacks feed back into the same state: a finished cache sets AdsCached and a load
 * failure requests another cache.
 */
using UnityEngine;
using ChartboostSDK;

public class CBCache : MonoBehaviour
{
	/// <summary>
	/// Starts true, so the first ShowCB request shows at once without waiting for a
	/// didCacheInterstitial callback.
	/// </summary>
	public static bool AdsCached = true;
	
	

	void Start ()
	{
		// Keeps this object and its event subscriptions alive across scene loads.
		DontDestroyOnLoad (gameObject);
	
	}

	void Update ()
	{

		if (AppController.NoAds == false) 
		{
			
			// Cache Chartboost Interstitial Ad
			if(AppController.CacheCB == true)
			{
				// Cache Interstitial Ad
				Chartboost.cacheInterstitial(CBLocation.Default);	
				AppController.CacheCB = false;
			}
			
			// Show Chartboost Interstitial Ad
			if(AppController.ShowCB == true)
			{
				if(AdsCached == true)
				{
					// Show Interstitial Ad
					Chartboost.showInterstitial(CBLocation.Default);
					// Stays false until didCacheInterstitial fires again, so later ShowCB requests
					// keep waiting until a new cache completes.
					AdsCached = false;
					AppController.ShowCB = false;
					AppController.CacheCB = true;
				}
			}
		
		}
	}

	#region Chartboost Delegate
	void OnEnable() 
	{
		// Listen to all impression-related events
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
	}
	
	void OnDisable() 
	{
		// Remove event handlers
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
	}

	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
	{
		Debug.Log(System.String.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
		// Requests caching again at once, so AdsCached can still become true after a failed load.
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	void didDismissInterstitial(CBLocation location)
	{
	}
	
	void didCloseInterstitial(CBLocation location)
	{
	}
	
	void didClickInterstitial(CBLocation location)
	{
	}
	
	void didCacheInterstitial(CBLocation location)
	{
		AdsCached = true;
		Debug.Log("didCacheInterstitial: " + location);
	}
	
	bool shouldDisplayInterstitial(CBLocation location)
	{
		return true;
	}
	
	void didDisplayInterstitial(CBLocation location)
	{
		Debug.Log("didDisplayInterstitial: " + location);
	}
	#endregion
}
