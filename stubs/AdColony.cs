// Stand-in for the AdColony plug-in: configuring readies one video in each named zone, and playing
// one only says so on standard output.
using System;
using System.Collections.Generic;

public static class AdColony
{
	private static HashSet<string> ready = new HashSet<string>();

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		foreach (string zone in zoneIds)
			if (zone != "" && ready.Add(zone))
				Console.WriteLine("AdColony video ready in " + zone);
	}

	public static bool IsVideoAvailable(string zoneId) => ready.Contains(zoneId);

	public static void ShowVideoAd(string zoneId)
	{
		if (ready.Remove(zoneId))
			Console.WriteLine("AdColony video shown in " + zoneId);
	}
}
