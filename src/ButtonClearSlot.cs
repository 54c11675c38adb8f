/*
 * Makes a GUI texture act as a press button. While locked is true, a touch that begins on the
 * texture or a mouse click starts UnEquipWeapon, which shows the pressed image for 0.1 seconds and
 * then restores the resting one. Start looks up NextDetect and StoreData on scene objects found by
 * name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonClearSlot : MonoBehaviour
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
					StartCoroutine(UnEquipWeapon());
				}
			}
		}
	}
	
	public virtual void OnMouseDown() {
		if(locked == true) {
			StartCoroutine(UnEquipWeapon());
		}
	}
	
	public virtual IEnumerator UnEquipWeapon() {
		// activatebutton needs at least two textures: index 1 is the pressed image and index 0 the
		// resting one it returns to.
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture = activatebutton[0];
	}
	
}

//REQUIRES SCRIPT: NextDetect
//REQUIRES SCRIPT: StoreData
