using UnityEngine;

/// <summary>
/// Keeps the slide animation frozen at start and starts the shared timer once Slide is set.
/// </summary>
public class SlideAnimController : MonoBehaviour
{
	private Animator anim;
	public GameObject Fish;
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator> ();
		// Animator speed 0 holds the animation on its first frame.
		anim.speed = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (AppController.Slide)
		{
			AppController.StartTimer = true;
		}
	}

	//Call back from slideAnim
	void ActivateFish()
	{
	}
}
