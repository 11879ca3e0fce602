using UnityEngine;

/// <summary>
/// Requests an AdColony video when this scene starts, unless ads are off.
/// </summary>
public class ShowVideo : MonoBehaviour
{
    private bool Shown;
	// Use this for initialization
    void Start()
    {
		if (!AppController.NoAds) {
						AppController.AdColonyShowVideo = true;
				}
		
    }

    // Update is called once per frame
    void Update()
    {

    }
}
