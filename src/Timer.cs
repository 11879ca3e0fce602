/*
 * Each frame writes a number to this object's Text: the coin count when Type is 2, otherwise the
 * saved day count plus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{

	public int Type;
	void Start()
	{
	}

	void Update()
	{
		if (Type == 2) 
		{
			Text Coin = GetComponent<Text>();
			Coin.text = AppController.Coins.ToString();

		} else 
		{
			AppController.Days = PlayerPrefs.GetInt ("Days");
			Text Day = GetComponent<Text>();
			Day.text = (AppController.Days+1).ToString();
		}
	}
}
