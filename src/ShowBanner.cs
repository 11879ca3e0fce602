using UnityEngine;

/// <summary>
/// Shows the shared banner again on this scene.
/// </summary>
public class ShowBanner : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		if(!AppController.NoAds)
			BannerAdmob.bannerView.Show ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
