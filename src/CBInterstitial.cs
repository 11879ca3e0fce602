using UnityEngine;

using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using ChartboostSDK;

/// <summary>
/// Requests a Chartboost interstitial when its scene starts, unless ads are off.
/// </summary>
public class CBInterstitial : MonoBehaviour {


	// Use this for initialization
	void Start () {
		if (!AppController.NoAds) {
						AppController.ShowCB = true;
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
