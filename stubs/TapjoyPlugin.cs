// Stand-in for the Tapjoy offer-wall plug-in: the connect succeeds without a network when an app id
// and a secret key are given, and the other calls only say so on standard output.
using System;

public static class TapjoyPlugin
{
	public static event Action connectCallSucceeded, connectCallFailed;

	public static void EnableLogging(bool enable)
	{
	}

	public static void RequestTapjoyConnect(string appId, string secretKey)
	{
		Console.WriteLine("Tapjoy connect requested for " + appId);
		if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(secretKey))
			connectCallFailed?.Invoke();
		else
			connectCallSucceeded?.Invoke();
	}

	public static void GetTapPoints() => Console.WriteLine("Tapjoy tap points requested");
	public static void GetDisplayAd() => Console.WriteLine("Tapjoy display ad requested");
}
