/*
 * After a random delay the object bobs up and down, and it can separately be made to blink and
 * then deactivate. Once hovering starts, every frame launches a coroutine that nudges the position
 * once in the current direction and flips the direction half a second later. BlinkThenDie flashes
 * the renderer, waits a second, asks the object named "Enemy" to reshuffle cards, then switches
 * this object off.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SmoothRandomPosition : MonoBehaviour
{
	private enemyAttack enemyattack;
	
	IEnumerator Start ()
	{
		// The float overload of Random.Range is used, so with the defaults the wait is anywhere
		// from 0.05 to 1.5 seconds, which varies the start time across instances.
		yield return new WaitForSeconds(UnityEngine.Random.Range(randomRangeMin,randomRangeMax));
		floatup = false;
		starthover = true;
	}
	
	void Update ()
	{

		if(starthover)
		{
		// Each coroutine moves the object straight away, so motion happens once per frame. At 60
		// fps with moveup 0.2 that is about 0.0033 units a frame. Direction changes only when an
		// earlier coroutine's 0.5 s wait ends.
		if(floatup)
		StartCoroutine(floatingup());
		else if(!floatup)
		StartCoroutine(floatingdown());
		}
	}

	public bool floatup;
	public bool starthover;
	public float randomRangeMin = 0.05f;
	public float randomRangeMax = 1.5f;
	public float moveup = 0.2f;
	public float movedw = 0.2f;
	
	IEnumerator floatingup ()
	{
		Vector3 position = transform.position;
		position.y = position.y + (moveup*Time.deltaTime);
		transform.position = position;
		yield return new WaitForSeconds(0.5f);
		floatup = false;
	}
	
	IEnumerator floatingdown ()
	{
		Vector3 position = transform.position;
		position.y = position.y - (movedw*Time.deltaTime);
		transform.position = position;
		yield return new WaitForSeconds(0.5f);
		floatup = true;
	}
		public void BlinkThenDie() {
	StartCoroutine(BlinkThenDie2());
	}
		/// <summary>
		/// Eight waits of 0.07 s give about 0.56 s of blinking, and the renderer ends disabled.
		/// </summary>
		public IEnumerator BlinkThenDie2() {
		Debug.Log("die blinky blink");
		gameObject.renderer.enabled = false;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = true;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = false;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = true;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = false;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = true;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = false;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = true;
		yield return new WaitForSeconds(0.07f);
		gameObject.renderer.enabled = false;

		yield return new WaitForSeconds(1);
		enemyattack = GameObject.Find("Enemy").GetComponent("enemyAttack") as enemyAttack;
		enemyattack.ReshuffleCard();
		Debug.Log("die blinky blink2");
		// Deactivating the object last means the reshuffle call above has already run.
		gameObject.SetActive(false);
}
}
