/*
 * Animation event callback that reveals the thought bubble when the customer animation ends.
 */
using UnityEngine;

public class CustomerAnimEnd : MonoBehaviour {

	public GameObject TaughtBubble;
	//CusAnim Event callback
	void AnimEnd()
	{
		TaughtBubble.SetActive (true);
	}
}
