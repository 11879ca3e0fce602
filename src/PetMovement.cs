/*
 * Wanders the object back and forth. Every two seconds it randomly chooses horizontal or vertical
 * travel, then moves at one unit per second, turning back at x = -4 and 4 or at y = -1 and 3.
 */
using UnityEngine;

public class PetMovement : MonoBehaviour 
{
	private int speed = 1;
	private int ran;
	/// <summary>
	/// Shared by both axes: "Left" means decreasing x or y and "Right" means increasing it, so
	/// switching axis keeps the current sense.
	/// </summary>
	private string Direction = "Left";
	private float CurTime;
	private bool MoveHorizontal = true;
	private float TimeToCall = 2.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (CurTime > TimeToCall) 
		{
			GetRandom();
			CurTime = 0;
		}
		else
			CurTime+= 1.0f * Time.deltaTime;

		//Fish and cockroach are flying horizontally

		if (MoveHorizontal) 
		{
			if (transform.position.x <= -4.0f) 
			{
				Direction = "Right";
			}
			
			if (transform.position.x >= 4.0f) 
			{
				Direction = "Left";
			}
			
			if (Direction == "Left") 
			{
				transform.position -= transform.right * speed * Time.deltaTime;
				// Flips the sprite horizontally: scale x is 1 when moving left and -1 when moving
				// right.
				transform.localScale = new Vector2(1,1);
				
			}
			if (Direction == "Right") 
			{
				transform.position += transform.right * speed * Time.deltaTime;
				transform.localScale = new Vector2(-1,1);
			}

		}else if (!MoveHorizontal) 
		{
				if (transform.position.y <= -1.0f) 
				{
				Direction = "Right";
				}
				
				if (transform.position.y >= 3.0f) 
				{
				Direction = "Left";
				}
				
				if (Direction == "Left") 
				{
				transform.position -= transform.up * speed * Time.deltaTime;

				
				}
				if (Direction == "Right") 
				{
				transform.position += transform.up * speed * Time.deltaTime;

				}

		}
	}

	public void GetRandom()
	{
		// Integer Range excludes 2, so ran is 0 or 1 with equal chance.
		ran = Random.Range (0, 2);
		if (ran == 0) 
		{
			MoveHorizontal = true;
		}
		else if(ran == 1)
		{
			MoveHorizontal = false;
		}
	}
}
