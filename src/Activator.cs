/*
 * On scene start, plays the gameplay sound and shows either the fake or the original page
 * depending on AppController.PlayFake, then clears that flag.
 */
using UnityEngine;

public class Activator: MonoBehaviour
{
	public GameObject FakePage;
	public GameObject OrignalPage;
	void Awake()
	{
		AppController.DontShow = false;


	}
	void Start()
	{
		GamePlaySound.PlaySound ();
		if (AppController.PlayFake) {
			OrignalPage.SetActive (false);
			FakePage.SetActive (true);
			AppController.PlayFake = false;
		} else {
			OrignalPage.SetActive (true);
			FakePage.SetActive (false);
		}
	}
	void Update()
	{
	}
}
