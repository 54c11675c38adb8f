/*
 * Closes a pop-up when its button is tapped or clicked while locked is true. With EnableConfirm it
 * plays a sound, flashes the pressed image for 0.1 seconds, calls NextDetect.UnlockedItem and
 * hides the pop-up. Otherwise it only hides the pop-up and the optional text pop-up, and in
 * stage-select use it clears StageSelect.DisableButton. The button group then goes back to x = 0
 * and the slider to y = -0.34.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonConfirm : MonoBehaviour
{
	ChaStats chastats;
	NextDetect nextdetect;
	public Texture[] activatebutton;
	public AudioClip pushsound;
	public bool locked;
	public bool EnableConfirm;
	public GameObject ParentPopUp;
	public GameObject TextPopUp;
	public bool StageSelectUse;
	public GameObject AllButtons;
	public GameObject sliderbox;
	public bool ClearPopUp;
	public virtual void Start() {
		// A clear pop-up is tappable from the start. Like stage-select use, it skips the
		// NextDetect lookup, so only the non-confirm branch can run in those modes.
		if(ClearPopUp == true) {
			locked = true;
		}
		else if(!StageSelectUse) {
			nextdetect = (GameObject.Find("boardtouch").GetComponent("NextDetect") as NextDetect);
		}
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
		if(locked == true) {
			if(EnableConfirm == true) {
				AudioSource.PlayClipAtPoint(pushsound, transform.position);
				gameObject.guiTexture.texture = activatebutton[1];
				yield return new WaitForSeconds(0.1f);
				gameObject.guiTexture.texture = activatebutton[0];
				nextdetect.UnlockedItem();
				ParentPopUp.SetActive(false);
				if(sliderbox != null) {
					Vector3 position = sliderbox.transform.position;
					position.y = -0.34f;
					sliderbox.transform.position = position;
				}
			}
			else {
				if(StageSelectUse) {
					StageSelect.DisableButton = false;
				}
				ParentPopUp.SetActive(false);
				if(TextPopUp != null) {
					TextPopUp.SetActive(false);
				}
			}
		}
		// This runs even when locked is false. It undoes ButtonPopUpScript moving the group to x =
		// -100.
		if(AllButtons != null) {
			Vector3 position = AllButtons.transform.position;
			position.x = 0;
			AllButtons.transform.position = position;
		}
		if(sliderbox != null) {
			Vector3 position = sliderbox.transform.position;
			position.y = -0.34f;
			sliderbox.transform.position = position;
		}
	}
	
}

//REQUIRES SCRIPT: NextDetect
