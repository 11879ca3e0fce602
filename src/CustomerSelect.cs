using UnityEngine;

/// <summary>
/// Chooses one random customer per visit and stores its index for the order check scene.
/// </summary>
public class CustomerSelect : MonoBehaviour
{
	public GameObject[] Customers;
	// Use this for initialization
	void Start ()
	{

		// The upper bound of the integer Random.Range is exclusive, so the index always fits
		// Customers.
		AppController.CustomerId = Random.Range (0, Customers.Length);
		Customers [AppController.CustomerId].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void CustomerRandom()
	{

	}
}
