/*
 * Handles single-touch taps on a popup button whose behaviour is chosen by btnType. Type 0 resumes
 * play, types 1 and 4 load scene 4 or 5 at random, type 2 spends 20 coins to unlock the selected
 * flavor, and type 3 spends 5 coins and resets CustomerDone. Buttons 2 and 3 hide themselves at
 * start when the player cannot afford them. A tap counts only in the Began phase of touch 0, and
 * only when the collider found at that point is this object's. The detected flag blocks repeats
 * until the touch ends or is cancelled.
 */
using UnityEngine;

public class PopUpScript : MonoBehaviour 
{
	public int btnType;
	private bool detected;
	private Vector2 touchPos;

	//Parent of Troll pets,
	public GameObject Parent;
	public GameObject MainPop;
	// Use this for initialization
	void Start () 
	{
		if (btnType == 2&& AppController.Coins < 20) 
		{
			this.gameObject.SetActive(false);
		}

		if (btnType == 3&& AppController.Coins < 5) 
		{
			this.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()	
	{
		if (Input.touchCount == 1) 
		{
			//calculating touch position
			Vector3 TouchPosition = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			touchPos = new Vector2 (TouchPosition.x, TouchPosition.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began) 
			{
				if (!detected)
				{
					if(Physics2D.OverlapPoint(touchPos)==GetComponent<Collider2D>()) 
					{
						if (AppController.isMusic) 
						{
						AppController.ClickSound ();
						}
						//Continue button
						if (btnType == 0) 
						{
							AppController.StartTimer = true;
							AppController.PopActive = false;
							Parent.SetActive(false);
							MainPop.SetActive(true);
						}
						//Troll popup button,randomly loads troll page
						else if (btnType == 1) 
						{
							AppController.DontShow = true;
							//50% chance
							if(Random.value < 0.5f)
							{
							Parent.SetActive(false);
							// Gameplay sound is stopped only on the scene-4 branch.
							GamePlaySound.StopSound();
							Application.LoadLevel(4);
							}
							else
							{
							Parent.SetActive(false);
							Application.LoadLevel(5);
							}
						}
						//Using coin btn pressed
						else if (btnType == 2)
						{
						MainPop.SetActive(true);
						AppController.PopActive = false;
						Parent.SetActive(false);
						AppController.Coins-=20;
						PlayerPrefs.SetInt("Coins", AppController.Coins);
						// Stores "b" under the flavor index as its key; TypeSelect reads this key
						// to treat that flavor as unlocked.
						PlayerPrefs.SetString(AppController.SelectedFlavorIndex.ToString(),"b");
						}
						//Continue by loosing customer btn pressed
						else if (btnType == 3)
						{
						MainPop.SetActive(true);
						AppController.PopActive = false;
						Parent.SetActive(false);
						AppController.Coins-=5;
						PlayerPrefs.SetInt("Coins", AppController.Coins);
						AppController.CustomerDone = 0;
						}
						//Troll page btn only
						else if (btnType == 4)
						{
						// Unlike type 1, this also sets PlayFake, which Activator reads to show
						// the fake page instead of the original.
						AppController.PlayFake = true;
						AppController.DontShow = true;
						//50% chance
						if(Random.value < 0.5f)
						{
						Parent.SetActive(false);
						GamePlaySound.StopSound();
						Application.LoadLevel(4);
						}
						else
						{
						Parent.SetActive(false);
						Application.LoadLevel(5);
						}
						}
						detected = true;
					}
				}
			}
			//Touch ends
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) 
			{
				if (detected) 
				{
					detected = false;
				}
			}
		}
	}
}
