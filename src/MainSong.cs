/*
 * Keeps one music player alive across scene loads. The first instance survives loads through
 * DontDestroyOnLoad, and later duplicates destroy themselves until StopAndDestroy clears the
 * static flag.
 */
using System;
using UnityEngine;
[Serializable]
public class MainSong : MonoBehaviour
{
	public	AudioClip SoundClip;
	private	AudioSource SoundSource;
	[NonSerialized]
	private static 	bool created;
	
	static MainSong ()
	{
		created = false;
	}
	
	public virtual void Awake ()
	{
		if(!created)
		{
			DontDestroyOnLoad(gameObject);
			created = true;
		}
		else
			Destroy(gameObject);
	}
	
	public virtual void Start ()
	{
		AudioListener.volume = 1;
		gameObject.audio.clip = SoundClip;
		gameObject.audio.Play();
	}
	
	public virtual void StopAndDestroy ()
	{
		created = false;
		Destroy(gameObject);
	}
	
	public virtual void Main ()
	{
	}
	
}
