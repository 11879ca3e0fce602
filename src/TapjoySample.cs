/*
 * Connects to TapjoyPlugin. Awake subscribes the logging handlers for connect success and failure,
 * and OnDisable removes them, so they are attached before Start runs. Start enables logging, then
 * on Android only attaches the JNI thread and requests a connect. On every platform it then asks
 * for tap points and a display ad.
 */
using UnityEngine;

public class TapjoySample : MonoBehaviour
{
	public string AppID;
	public string SecretKey;

	void Start()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJNI.AttachCurrentThread();
		}
		
		TapjoyPlugin.EnableLogging(true);

		if(Application.platform == RuntimePlatform.Android)
		{
			TapjoyPlugin.RequestTapjoyConnect(AppID, SecretKey);
		}

		TapjoyPlugin.GetTapPoints();

		TapjoyPlugin.GetDisplayAd();
	}

	void Awake()
	{
		Debug.Log("C#: Awaking and adding Tapjoy Events");
		TapjoyPlugin.connectCallSucceeded += HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed += HandleTapjoyConnectFailed;
	}

	void OnDisable()
	{
		Debug.Log("C#: Disabling and removing Tapjoy Events");
		TapjoyPlugin.connectCallSucceeded -= HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed -= HandleTapjoyConnectFailed;
	}

	public void HandleTapjoyConnectSuccess()
	{
		Debug.Log("C#: HandleTapjoyConnectSuccess");
	}

	public void HandleTapjoyConnectFailed()
	{
		Debug.Log("C#: HandleTapjoyConnectFailed");
	}
}
