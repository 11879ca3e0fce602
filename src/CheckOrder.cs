/*
 * Runs the order-result scene: it shows the current customer and waits 0.5 seconds after
 * AppController.OrderPlaced becomes true. It then compares the delivered flavor with the requested
 * one and shows the right or wrong result. One second later it resets the shared round flags,
 * increments and saves CustomerDone, and loads scene 2.
 */
using UnityEngine;

public class CheckOrder : MonoBehaviour
{
	public GameObject[] Customers;
	/// <summary>
	/// True until the single check for this scene has run, so Check fires once even though
	/// OrderPlaced stays true.
	/// </summary>
	private bool StartTimer=true;
	public GameObject WrongOrder;
	public GameObject RightOrder;
	public GameObject WrongOrderText;
	public GameObject RightOrderText;
	private float curTime;
	private float TimetoChange= 0.5f;
	private bool ShopTimer;
	private float ShopCurTime;
	private float TimetoGoShop=1.0f;

	//Load the customer 
	void Start ()
	{
		Customers [AppController.CustomerId].SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (AppController.OrderPlaced)
		if (StartTimer) 
		{	
			if (curTime > TimetoChange) 
			{
				Check();
				StartTimer = false;
				curTime = 0;
			}
			else
				curTime+= 1.0f * Time.deltaTime;
		}

		if (ShopTimer) 
		{	
			if (ShopCurTime > TimetoGoShop) 
			{
				//Reset state and go back to the shop
				AppController.StartTimer = false;
				AppController.LoopStart = true;
				AppController.OrderPlaced = false;
				AppController.Slide = false;
				AppController.CustomerDone+=1;
				PlayerPrefs.SetInt("Deal",AppController.CustomerDone);
				Application.LoadLevel(2);
				ShopCurTime = 0;
				ShopTimer = false;
			}
			else
				ShopCurTime+= 1.0f * Time.deltaTime;
		}
	
	}

	//Check if flavor is correct;
	void Check()
	{
		Debug.Log (AppController.FlavorID);
		Debug.Log (AppController.SelectedFlavorIndex);
		if (AppController.FlavorID == AppController.SelectedFlavorIndex) 
		{
			RightOrder.SetActive(true);
			RightOrderText.SetActive(true);
		} 
		else 
		{
			WrongOrder.SetActive(true);
			WrongOrderText.SetActive(true);
			PlayerPrefs.SetInt("Coins", AppController.Coins);
		}
		ShopTimer = true;
	}
}
