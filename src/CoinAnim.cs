/*
 * Animation event callbacks: AnimEnd adds two coins, saves them and plays the coin sound when
 * music is on; OrderPlacedAnim sets OrderPlaced.
 */
using UnityEngine;

public class CoinAnim : MonoBehaviour
{

	//CoinAnim Event callback
	void AnimEnd()
	{
		if (AppController.isMusic) {
			AudioSource coinSound = GetComponent<AudioSource> ();
			coinSound.Play ();
		}
		AppController.Coins += 2;

		PlayerPrefs.SetInt("Coins", AppController.Coins);

	}

    void OrderPlacedAnim()
    {
        AppController.OrderPlaced = true;
    }
}
