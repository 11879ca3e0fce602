using UnityEngine;

/// <summary>
/// Asks the persistent interstitial object to show an ad when this scene starts.
/// </summary>
public class ShowAds : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if (!AppController.NoAds) {
						AppController.InterstitialShow = true;
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
