/*
 * Drives video ads across scenes by polling two AppController flags. AdColonyCacheVideo runs
 * Configure once and clears itself; AdColonyShowVideo waits until a video is available in the
 * zone, shows it and raises the cache flag again.
 */
using UnityEngine;

public class InterstitialVideo : MonoBehaviour
{
	public void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void InitializeVideo()
	{
		AdColony.Configure("version:1.0.6,store:google", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID", "", "");
	}
	
	public void Update()
	{
		if (AppController.AdColonyCacheVideo) 
		{
			InitializeVideo();
			AppController.AdColonyCacheVideo = false;
		}

		if (AppController.AdColonyShowVideo)
			if (AdColony.IsVideoAvailable("YOUR_ADCOLONY_ZONE_ID"))
            {
				AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
				AppController.AdColonyCacheVideo = true;
				AppController.AdColonyShowVideo = false;

			}
	}
}
