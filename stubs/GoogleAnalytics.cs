// Stand-in for the Google Analytics plug-in: screen views are kept in a list and printed, not sent.
using System;
using System.Collections.Generic;

public class GoogleAnalytics
{
	public static GoogleAnalytics instance = new GoogleAnalytics();
	public List<string> screens = new List<string>();

	public void LogScreen(string title)
	{
		screens.Add(title);
		Console.WriteLine("Google Analytics screen view: " + title);
	}
}
