/*
 * At scene start, picks a random requested flavor, shows it and stores its index in
 * AppController.FlavorID; after one second it sets Slide and shows the Next button.
 */
using UnityEngine;

public class FlavorSelect : MonoBehaviour {
	public GameObject[] flavors;
	private bool StartTimer;
	private float curTime;
	private float TimetoChange= 1.0f;
	private int Rnum;
	public GameObject btnNext;
	// Use this for initialization
	void Start () 
	{
		FlavorRandom ();
	}

	// Update is called once per frame
	void Update () 
	{
	if (StartTimer) 
		{	
			if (curTime > TimetoChange) 
			{

				AppController.Slide = true;
				btnNext.SetActive(true);
				StartTimer = false;
				curTime = 0;
			}
			else
				curTime+= 1.0f * Time.deltaTime;
		}

	}

	void FlavorRandom()
	{
		// Random.Range with int bounds excludes the upper bound, so Rnum is always a valid index
		// into flavors.
		Rnum = Random.Range (0, flavors.Length);
		flavors[Rnum].SetActive (true);
		AppController.FlavorID = Rnum;
		StartTimer = true;
	}
}
