/*
 * After 2 s the title slides left at 5 units per second until x reaches 0.54 and snaps there. Two
 * seconds later it slides right at the same speed. At x 1.5 it deactivates.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TranslateTitle : MonoBehaviour
{
	public bool StopMoveLeft = true;
	private bool StopMoveRight = true;
	private bool SecondPhase;
	
	IEnumerator Start ()
	{
		yield return new WaitForSeconds(2);
		StopMoveLeft = false;
	}
	
	void Update ()
	{
		Vector3 position;
		if(!StopMoveLeft)
		{
		position = gameObject.transform.position;
		position.x = position.x - (Time.deltaTime*5);
		gameObject.transform.position = position;
		}
		
		// This check also runs on every frame the title stays at 0.54, so a TitleMoveBack
		// coroutine starts each of those frames. The first one to finish begins the second phase.
		if(gameObject.transform.position.x <= 0.54f)
		{
		StopMoveLeft = true;
		position = gameObject.transform.position;
		position.x = 0.54f;
		gameObject.transform.position = position;
		StartCoroutine(TitleMoveBack());
		}
		
		if(!StopMoveRight && SecondPhase)
		{
		position = gameObject.transform.position;
		position.x = position.x + (Time.deltaTime*5);
		gameObject.transform.position = position;
		}
		
		// SecondPhase gates this, so a title starting right of 1.5 is not deactivated before its
		// leftward slide.
		if(gameObject.transform.position.x >= 1.5f && SecondPhase)
		{
		StopMoveRight = true;
		position = gameObject.transform.position;
		position.x = 1.5f;
		gameObject.transform.position = position;
		gameObject.SetActive(false);
		}
	}
	
	IEnumerator TitleMoveBack ()
	{
		yield return new WaitForSeconds(2);
		StopMoveRight = false;
		SecondPhase = true;
	}
}
