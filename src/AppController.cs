using UnityEngine;

/// <summary>
/// The first scene's controller: holds the state the scripts share, brings back the saved progress
/// and plays the click sound.
/// </summary>
public class AppController : MonoBehaviour
{
	public static int Coins;
	public static int CustomerDone;
	public static int Days;
	public static int CustomerId;
	public static int FlavorID;
	public static int SelectedFlavorIndex;
	public static bool isMusic = true;
	public static bool NoAds;
	// Each of these asks for the first request, show or setup of its ad.
	public static bool adMobCall = true;
	public static bool adMobShow = true;
	public static bool InterstitialCall = true;
	public static bool InterstitialShow;
	public static bool CacheCB = true;
	public static bool ShowCB;
	public static bool AdColonyCacheVideo = true;
	public static bool AdColonyShowVideo;
	public static bool StartTimer;
	public static bool LoopStart;
	public static bool OrderPlaced;
	public static bool Slide;
	public static bool PopActive;
	public static bool PlayFake;
	public static bool DontShow;
	private static AudioSource click;

	void Awake()
	{
		DontDestroyOnLoad (this.gameObject);
		click = GetComponent<AudioSource> ();
		Coins = PlayerPrefs.GetInt ("Coins");
		CustomerDone = PlayerPrefs.GetInt ("Deal");
		Days = PlayerPrefs.GetInt ("Days");
	}

	public static void ClickSound()
	{
		click.Play ();
	}
}
