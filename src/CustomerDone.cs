/*
 * Shows day or night scenery by how many customers are done and, at exactly five, opens the feed
 * popup and saves an incremented day count.
 */
using UnityEngine;

public class CustomerDone : MonoBehaviour
{
	//Daytime or nigntime
	public GameObject DayTime;
	public GameObject NightTime;
	//Health bar
	public GameObject[] HealthBar;
	public GameObject FeedPop;

	private int num;

	void Start () 
	{
		if (AppController.CustomerDone == 5) 
		{
			FeedPop.SetActive(true);
			AppController.Days++;
			PlayerPrefs.SetInt("Days",AppController.Days);

		}
		if (AppController.CustomerDone < 3||AppController.CustomerDone == 5)
		{
			DayTime.SetActive (true);
			NightTime.SetActive (false);
		} 
		else 
		{
			DayTime.SetActive (false);
			NightTime.SetActive (true);
		}
	}

	void Update()
	{
		// Counts the remaining slots: with 5 bars and 2 customers done, num is 3, and bars 0 to 2
		// are switched on.
		num = HealthBar.Length - AppController.CustomerDone;
		for (int i = 0; i < HealthBar.Length; i++) 
		{
			if (i < num)
				HealthBar[i].SetActive(true);
		}
	}

}
