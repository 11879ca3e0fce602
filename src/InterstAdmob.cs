using UnityEngine;
using GoogleMobileAds.Api;

public class InterstAdmob : MonoBehaviour
{

	public static InterstitialAd interstitial;
	private float CurTime;
	private bool AdmobTime = true;
	private float TimeToRequestAd =5.0f;
	void Awake()
	{

	}
	void Start()
	{
		DontDestroyOnLoad (this.gameObject);
	}

	void Update()
	{
		if (AppController.InterstitialCall) 
		{
			RequestInterstitial();
			AppController.InterstitialCall = false;
		}

		if (AppController.InterstitialShow) 
		{
			Debug.Log(interstitial.IsLoaded());
			if(interstitial.IsLoaded())
			{
				ShowInterstitial();
				AdmobTime = true;
				AppController.InterstitialShow= false;
			}
		}

		if (AdmobTime) 
		{
			if(CurTime>TimeToRequestAd)
			{
				AdmobTime = false;
				AppController.InterstitialCall = true;
				CurTime = 0;
			}
			else
				CurTime+= 1.0f * Time.deltaTime;
		}
	}

	private void RequestInterstitial()
	{
	
		#if UNITY_ANDROID
		string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
		
		#elif UNITY_IPHONE
		string adUnitId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
		#else
		string adUnitId ="";
		#endif
		// Release the previous InterstitialAd, then initialize a new one.
		if (interstitial != null)
			interstitial.Destroy();
		interstitial = new InterstitialAd(adUnitId);
		// Register for ad events.
			interstitial.OnAdLoaded += HandleInterstitialLoaded;
			interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
			interstitial.OnAdOpening += HandleInterstitialOpened;
			interstitial.OnAdClosed += HandleInterstitialClosed;
			interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice("YOUR_TEST_DEVICE_ID")
			.Build();
	}
	void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}


	#region Interstitial callback handlers

	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: "
		                    + args.Message);
		AdmobTime = true;
	}

	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
	}

	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");

	}

	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}
	#endregion
}
