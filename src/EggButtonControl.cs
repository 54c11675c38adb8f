/*
 * Runs one egg-roll button: a tap or click spends an egg, hides the BeforeBetmenu object while the
 * Egg spins, and hands this button's tier thresholds to the SetValue component, which rolls a
 * monster. Start finds both helpers on MainController, so that object must exist before any press.
 * After each spin, and once at start, empty buttons are moved to y -1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EggButtonControl : MonoBehaviour {
	/// <summary>
	/// Inclusive percent bounds per tier, copied into SetValue on each press, so each button can
	/// carry its own odds.
	/// </summary>
	public float Beginnermin;
	public float Beginnermax;
	public float Normalmin;
	public float Normalmax;
	public float Expertmin;
	public float Expertmax;
	public float Legendmin;
	public float Legendmax;
	/// <summary>
	/// Index 0 is the idle texture, index 1 the pressed one.
	/// </summary>
	public Texture[] activatebutton;
	private  SetValue setvalue;
	private  EggAmount eggamount;
	public  GameObject Egg;
	/// <summary>
	/// Only the first true flag, checked 01 to 05, picks which counter EggMinus lowers.
	/// </summary>
	public bool ButtonRoll01;
	public bool ButtonRoll02;
	public bool ButtonRoll03;
	public bool ButtonRoll04;
	public bool ButtonRoll05;

	public virtual void Start() {
		setvalue = GameObject.Find("MainController").GetComponent("SetValue") as SetValue;
		eggamount = GameObject.Find("MainController").GetComponent("EggAmount") as EggAmount;
		EggCount();
	}
	
	public virtual void Update() {
		// Every touch that begins inside the button this frame starts its own roll, so two fingers
		// spend two eggs.
		if (guiTexture.enabled && (Input.touchCount > 0)) {
			int i = 0;
			while (i < Input.touchCount) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
					gameObject.guiTexture.texture = activatebutton[1];
					gameObject.guiTexture.texture = activatebutton[0];
					EggMinus();
					StartCoroutine(EggAction());
				}
				i++;
			}
		}
	}

	public virtual IEnumerator OnMouseDown() {
		gameObject.guiTexture.texture = activatebutton[1];
		// Keeps the pressed texture visible for a tenth of a second before the roll starts.
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture = activatebutton[0];
		EggMinus();
		StartCoroutine(EggAction());
	}

	public virtual IEnumerator SetValue() {
		setvalue.Beginnermin = Beginnermin;
		setvalue.Beginnermax = Beginnermax;
		setvalue.Normalmin = Normalmin;
		setvalue.Normalmax = Normalmax;
		setvalue.Expertmin = Expertmin;
		setvalue.Expertmax = Expertmax;
		setvalue.Legendmin = Legendmin;
		setvalue.Legendmax = Legendmax;
		// The thresholds are written first, so TransitionScene, started a second later, reads this
		// button's values.
		yield return new WaitForSeconds(1);
		StartCoroutine(setvalue.TransitionScene());
	}

	public virtual IEnumerator EggAction() {
		Vector3 menuPosition = GameObject.Find("BeforeBetmenu").transform.position;
		// Moves the menu to y -1 during the spin; it is set back to -0.05 afterwards.
		menuPosition.y = -1;
		GameObject.Find("BeforeBetmenu").transform.position = menuPosition;
		// Runs alongside the spin rather than after it, so the monster roll begins about a second
		// into the animation.
		StartCoroutine(SetValue());
		Egg.SetActive(true);
		Egg.animation.Play("Spin");
		// Waits for the clip's full length; EggCount then hides any button whose counter this
		// press emptied.
		yield return new WaitForSeconds(Egg.animation["Spin"].length);
		Egg.SetActive(false);
		Vector3 restoredPosition = GameObject.Find("BeforeBetmenu").transform.position;
		restoredPosition.y = -0.05f;
		GameObject.Find("BeforeBetmenu").transform.position = restoredPosition;
		Debug.Log("123");
		EggCount();
	}

	public virtual void EggCount() {
		Debug.Log("egg count function");
		// Each button hides once its count is zero or below.
		if (eggamount.Egg01 <= 0) {
			Vector3 position01 = GameObject.Find("ButtonRoll01").transform.position;
			position01.y = -1;
			GameObject.Find("ButtonRoll01").transform.position = position01;
			Debug.Log("if working");
		}
		if (eggamount.Egg02 <= 0) {
			Vector3 position02 = GameObject.Find("ButtonRoll02").transform.position;
			position02.y = -1;
			GameObject.Find("ButtonRoll02").transform.position = position02;
		}
		if (eggamount.Egg03 <= 0) {
			Vector3 position03 = GameObject.Find("ButtonRoll03").transform.position;
			position03.y = -1;
			GameObject.Find("ButtonRoll03").transform.position = position03;
		}
		if (eggamount.Egg04 <= 0) {
			Vector3 position04 = GameObject.Find("ButtonRoll04").transform.position;
			position04.y = -1;
			GameObject.Find("ButtonRoll04").transform.position = position04;
		}
		if (eggamount.Egg05 <= 0) {
			Vector3 position05 = GameObject.Find("ButtonRoll05").transform.position;
			position05.y = -1;
			GameObject.Find("ButtonRoll05").transform.position = position05;
		}
	}

	public virtual void EggMinus() {
		if (ButtonRoll01) {
			eggamount.Egg01 = eggamount.Egg01 - 1;
		} else if (ButtonRoll02) {
			eggamount.Egg02 = eggamount.Egg02 - 1;
		} else if (ButtonRoll03) {
			eggamount.Egg03 = eggamount.Egg03 - 1;
		} else if (ButtonRoll04) {
			eggamount.Egg04 = eggamount.Egg04 - 1;
		} else if (ButtonRoll05) {
			eggamount.Egg05 = eggamount.Egg05 - 1;
		}
	}
}
