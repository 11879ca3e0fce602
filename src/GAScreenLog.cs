using UnityEngine;

/// <summary>
/// Logs one screen view to analytics each time this object starts.
/// </summary>
public class GAScreenLog : MonoBehaviour 
{
	//Screen name of the page wish to track
	public string screenName;

	// Use this for initialization
	void Start () 
	{

		GoogleAnalytics.instance.LogScreen (screenName);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
