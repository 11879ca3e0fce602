using UnityEngine;

/// <summary>
/// Shows the flavor object picked in the selection scene.
/// </summary>
public class Activate : MonoBehaviour
{
	public GameObject[] FishType;
	// Use this for initialization
	void Start () 
	{
		// FishType must be ordered like the flavor buttons' btnType values.
		FishType[AppController.SelectedFlavorIndex].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
