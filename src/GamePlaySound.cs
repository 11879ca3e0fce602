using UnityEngine;

/// <summary>
/// Plays the music across scenes while music is on.
/// </summary>
public class GamePlaySound : MonoBehaviour
{
	private static AudioSource music;

	void Awake()
	{
		DontDestroyOnLoad (this.gameObject);
		music = GetComponent<AudioSource> ();
	}

	void Start()
	{
		PlaySound ();
	}

	public static void PlaySound()
	{
		if (AppController.isMusic && !music.isPlaying)
			music.Play ();
	}

	public static void StopSound()
	{
		music.Stop ();
	}
}
