/*
 * Opens a pop-up from a GUI texture button. A touch beginning on the button or a mouse click,
 * while locked is true, plays a sound and flashes the pressed image for 0.1 seconds. It then shows
 * PopUp and moves the button group to x = -100, where ButtonConfirm later sets it back to 0.
 * WeaponData finds this component on boardtouch and calls ButtonStatus and NotEnoughRequirement.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonPopUpScript : MonoBehaviour
{
	NextDetect nextdetect;
	public Texture[] activatebutton;
	public AudioClip pushsound;
	public string LevelName;
	public bool locked;
	public GameObject PopUp;
	public GameObject PopUpCancel;
	public GameObject AllButtons;
	public GameObject sliderbox;
	public bool batchlock;
	public virtual void Start() {
		nextdetect = (GameObject.Find("boardtouch").GetComponent("NextDetect") as NextDetect);
	}
	
	public virtual void Update() {
		if(locked == true && GetComponent<GUITexture>().enabled == true && (Input.touchCount > 0)) {
			for(int i = 0; i < Input.touchCount; i++) {
				Touch thistouch = Input.GetTouch(i);
				if(thistouch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(thistouch.position)) {
					StartCoroutine(TransitionScene());
				}
			}
		}
	}
	
	public virtual void OnMouseDown() {
		if(locked == true) {
			StartCoroutine(TransitionScene());
		}
	}
	
	public virtual IEnumerator TransitionScene() {
		// The slider moves to y = -100 before the locked check, so this happens even on a
		// locked-false call.
		if(sliderbox != null) {
			Vector3 position = sliderbox.transform.position;
			position.y = -100;
			sliderbox.transform.position = position;
			Debug.Log("slider removed");
		}
		if(locked == true) {
			AudioSource.PlayClipAtPoint(pushsound, transform.position);
			gameObject.guiTexture.texture = activatebutton[1];
			yield return new WaitForSeconds(0.1f);
			gameObject.guiTexture.texture = activatebutton[0];
			PopUp.SetActive(true);
			if(AllButtons != null) {
				Vector3 position = AllButtons.transform.position;
				position.x = -100;
				AllButtons.transform.position = position;
			}
		}
	}
	
	public virtual void ButtonStatus() {
		// batchlock takes priority over locked. The texture is shown only when batchlock is false
		// and locked is true.
		if(batchlock == true) {
			GetComponent<GUITexture>().enabled = false;
		}
		else if(!locked) {
			GetComponent<GUITexture>().enabled = false;
		}
		else if(locked == true) {
			GetComponent<GUITexture>().enabled = true;
		}
	}
	
	public virtual void NotEnoughRequirement() {
		PopUpCancel.SetActive(true);
	}
	
}

//REQUIRES SCRIPT: NextDetect
