/*
 * Acts as the save or cancel button of a pop-up. While locked is true, a touch beginning on its
 * GUI texture or a mouse click runs TransitionScene. With EnableSave the pressed image shows for
 * 0.1 seconds before the pop-up hides. Without it the pop-up hides at once and a message is
 * logged.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonGeneric : MonoBehaviour
{
	StoreData storedata;
	NextDetect nextdetect;
	public Texture[] activatebutton;
	public bool locked;
	public bool EnableSave;
	public GameObject ParentPopUp;
	public string[] slotname;
	public virtual void Start() {
		nextdetect = (GameObject.Find("boardtouch").GetComponent("NextDetect") as NextDetect);
		storedata = (GameObject.Find("xmlstorage").GetComponent("StoreData") as StoreData);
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
			if(EnableSave) {
				// activatebutton must hold at least two textures: index 1 is pressed and index 0
				// is resting.
				gameObject.guiTexture.texture = activatebutton[1];
				yield return new WaitForSeconds(0.1f);
				gameObject.guiTexture.texture = activatebutton[0];
				ParentPopUp.SetActive(false);
			}
			else {
				ParentPopUp.SetActive(false);
				Debug.Log("cancel button, not save button");
			}
		}
	}
	
}

//REQUIRES SCRIPT: NextDetect
//REQUIRES SCRIPT: StoreData
