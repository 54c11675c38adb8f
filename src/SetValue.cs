/*
 * Draws a percentage and activates one Monster from the tier whose inclusive range, set by
 * EggButtonControl, contains it.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SetValue : MonoBehaviour {
	public float number;
	public float result;
	public GameObject resulttext;
	private int Beginner;
	private int Normal;
	private int Expert;
	private int Legend;

	public GameObject[] Monster;
	public float Beginnermin;
	public float Beginnermax;
	public float Normalmin;
	public float Normalmax;
	public float Expertmin;
	public float Expertmax;
	public float Legendmin;
	public float Legendmax;
	public virtual void Start() {
	}

	public virtual IEnumerator TransitionScene() {
		GameObject.Find("FX_lightning_strike").animation.Play("Strike");
		// The int overload gives 0 to 9999; after scaling, 4321 becomes 43.21, so values run from
		// 0 to 99.99.
		number = UnityEngine.Random.Range(0, 10000);
		yield return null;
		number = number / 10000 * 100;
		// Tiers are tested in order and the first match wins; if no range holds the number,
		// nothing is activated.
		if (number >= Beginnermin && number <= Beginnermax) {
			// The upper bound is exclusive, so this is 1 to 10; the four tiers use Monster indices
			// 1 through 40.
			Beginner = UnityEngine.Random.Range(1, 11);
			Monster[Beginner].SetActive(true);
			Debug.Log("Beginner " + Beginner);
			yield break;
		}
		if (number >= Normalmin && number <= Normalmax) {
			Normal = UnityEngine.Random.Range(11, 21);
			Monster[Normal].SetActive(true);
			Debug.Log("Normal " + Normal);
			yield break;
		}
		if (number >= Expertmin && number <= Expertmax) {
			Expert = UnityEngine.Random.Range(21, 31);
			Monster[Expert].SetActive(true);
			Debug.Log("Expert " + Expert);
			yield break;
		}
		if (number >= Legendmin && number <= Legendmax) {
			Legend = UnityEngine.Random.Range(31, 41);
			Monster[Legend].SetActive(true);
			Debug.Log("Legend " + Legend);
			yield break;
		}
	}
}
