using UnityEngine;

/// <summary>
/// Hides the shared banner on scenes where it should not appear.
/// </summary>
public class DisableBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The static banner must already be created by BannerAdmob before this runs.
		if(!AppController.NoAds)
				BannerAdmob.bannerView.Hide ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
