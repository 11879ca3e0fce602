/*
 * A tappable flavor button. Tapping an unlocked one stores btnType as the selected flavor and
 * loads scene 3. Tapping a locked one stores it and opens the unlock popup with PopActive set,
 * which blocks further taps on these buttons. A flavor counts as unlocked when PlayerPrefs holds
 * "b" under its index as key, as written by PopUpScript.
 */
using UnityEngine;

public class TypeSelect : MonoBehaviour
{
	public int btnType;
	private bool detected;
	private Vector2 touchPos;
	public GameObject UnlockPop;
	public bool isLocked;
	public GameObject Locked;
	public GameObject MainPop;
    void Start()
    {
		if(PlayerPrefs.GetString(btnType.ToString())=="b")
        {
			Locked.SetActive(false);
			isLocked = false;
        }
    }
    void Update()
    {
		// Picks up an unlock bought in the popup during this scene, and only for the button whose
		// index is the selected flavor.
		if (isLocked)
			if ( PlayerPrefs.GetString (AppController.SelectedFlavorIndex.ToString ()) == "b" && AppController.SelectedFlavorIndex==btnType) {
				Debug.Log(AppController.SelectedFlavorIndex.ToString());
	
			Locked.SetActive(false);
			isLocked = false;
		}
		//Calculating single tapp
		if (Input.touchCount == 1) 
		{
			//calculating touch position
			Vector3 TouchPosition = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			touchPos = new Vector2 (TouchPosition.x, TouchPosition.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began) 
			{
				if (!detected) 
				{
					if(Physics2D.OverlapPoint(touchPos)==GetComponent<Collider2D>()&&AppController.PopActive==false) 
					{

						//clicksound 
						if (AppController.isMusic) 
						{
							AppController.ClickSound ();
						}
						if (!isLocked) 
						{
							//switch the flavor and load next page
							AppController.SelectedFlavorIndex = btnType;
							Application.LoadLevel (3);
						} 
						else
						{
							//Show pop to unlock
							AppController.SelectedFlavorIndex = btnType;
							AppController.PopActive = true;
							UnlockPop.SetActive(true);
							MainPop.SetActive(false);
						}
							// Runs in both branches, pausing the shared timer.
							AppController.StartTimer = false;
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
