/*
 * Keeps cached interstitial ads running across scenes. Each frame, unless NoAds is set, it caches
 * an interstitial when AppController.CacheCB is raised, and shows one when ShowCB is raised and
 * AdsCached holds. Showing an ad clears AdsCached and raises CacheCB again, so the next frame
 * requests a replacement. The didCacheInterstitial callback sets AdsCached back to true, and a
 * load failure requests another cache at once. Callbacks are subscribed in OnEnable and removed in
 * OnDisable.
 */
using UnityEngine;
using ChartboostSDK;

public class CBCache : MonoBehaviour 
{
	/// <summary>
	/// Starts true, so the first ShowCB request is honoured before any cache callback arrives;
	/// later shows wait for didCacheInterstitial.
	/// </summary>
	public static bool AdsCached = true;
	// Use this for initialization
	void Start () 
	{
		// Keeps this object alive across scene loads, so flags raised from other scenes are still
		// polled.
		DontDestroyOnLoad (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!AppController.NoAds) {
						if (AppController.CacheCB) {
								Chartboost.cacheInterstitial (CBLocation.Default);
								AppController.CacheCB = false;
						}
						if (AppController.ShowCB && AdsCached) {
								Chartboost.showInterstitial (CBLocation.Default);
								AdsCached = false;
								AppController.ShowCB = false;
								AppController.CacheCB = true;
						}
				}
	}

	#region Event subscription management

	void OnEnable() {
		// Listen to all impression-related events
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
	}
	
	void OnDisable() {
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
	}

	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) {
		Debug.Log(string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
		Chartboost.cacheInterstitial (CBLocation.Default);
	}
	void didDismissInterstitial(CBLocation location) {}
	
	void didCloseInterstitial(CBLocation location) {}
	
	void didClickInterstitial(CBLocation location) {}

	void didCacheInterstitial(CBLocation location) {
		AdsCached = true;
		Debug.Log("didCacheInterstitial: " + location);
	}
	
	bool shouldDisplayInterstitial(CBLocation location) {
		return true;
	}

	void didDisplayInterstitial(CBLocation location) {
		Debug.Log("didDisplayInterstitial: " + location);
	}
	#endregion
}
