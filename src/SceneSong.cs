/*
 * Plays one random clip from SoundClip 3 seconds after the scene starts, on this object's
 * AudioSource. StopAndVictory and StopAndGameOver swap it for a non-looping clip.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class SceneSong : MonoBehaviour
{
	public virtual void Update()
	{
	}

	/// <summary>
	/// Unity runs a Start that returns IEnumerator as a coroutine, which is what allows the wait.
	/// </summary>
	public virtual IEnumerator Start()
	{

		Debug.Log("Start the music");
		yield return new WaitForSeconds(3f);
		// With int arguments the upper bound is excluded, so the index runs from 0 to Length - 1.
		this.SongNumber = UnityEngine.Random.Range(0, this.SoundClip.Length);
		AudioListener.volume = 1;
		this.gameObject.audio.clip = this.SoundClip[this.SongNumber];
		this.gameObject.audio.Play();
		Debug.Log("Start the music2");
	}

	public virtual void StopAndDestroy()
	{
		// Destroying the whole object also stops its AudioSource.
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void StopAndVictory()
	{
		this.gameObject.audio.Stop();
		this.gameObject.audio.loop = false;
		this.gameObject.audio.clip = this.VictoryClip;
		this.gameObject.audio.Play();
	}

	public virtual void StopAndGameOver()
	{
		this.gameObject.audio.Stop();
		this.gameObject.audio.loop = false;
		this.gameObject.audio.clip = this.GameOverClip;
		this.gameObject.audio.Play();
	}

	public virtual void Main()
	{
	}

	public AudioClip[] SoundClip;

	public AudioClip VictoryClip;

	public AudioClip GameOverClip;

	public int SongNumber;

	private AudioSource SoundSource;
}
