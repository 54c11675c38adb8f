/*
 * Scrolls MoveAsset while the user drags over this object's GUI texture, by moving touches or a
 * mouse drag. Each drag event moves it one scrollspeed step, clamped to minlimit or maxlimit. The
 * constructor defaults to scrolling up at 0.05 per step.
 */
using UnityEngine;

[System.Serializable]
public class TranslateAsset : MonoBehaviour
{
	public float count;
	public GameObject MoveAsset;
	public bool moveup;
	public bool movedown;
	public bool moveleft;
	public bool moveright;
	public float scrollspeed;
	public float maxlimit;
	public float minlimit;
	public TranslateAsset() {
		moveup = true;
		scrollspeed = 0.05f;
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if(GetComponent<GUITexture>().enabled == true && (Input.touchCount > 0)) {
			for(int i = 0; i < Input.touchCount; i++) {
				Touch thistouch = Input.GetTouch(i);
				// Only touches in the Moved phase over the texture scroll, so a finger held still
				// moves nothing. Each moving touch in a frame adds one step.
				if(thistouch.phase == TouchPhase.Moved && GetComponent<GUITexture>().HitTest(thistouch.position) && (thistouch.phase != TouchPhase.Stationary)) {
					TransitionScene();
				}
			}
		}
	}
	
	public virtual void OnMouseDrag() {
		TransitionScene();
	}
	
	public virtual void TransitionScene() {
		// The vertical and horizontal axes are handled separately. One vertical and one horizontal
		// move can apply in the same call, and up wins over down if both are set. Example: y 0.98
		// with scrollspeed 0.05 gives 1.03, which is clamped to a maxlimit of 1.
		if(moveup == true) {
			Vector3 position = MoveAsset.transform.position;
			position.y = MoveAsset.transform.position.y + scrollspeed;
			MoveAsset.transform.position = position;
			if(MoveAsset.transform.position.y >= maxlimit) {
				Vector3 clamped = MoveAsset.transform.position;
				clamped.y = maxlimit;
				MoveAsset.transform.position = clamped;
			}
		}
		else if(movedown == true) {
			Vector3 position = MoveAsset.transform.position;
			position.y = MoveAsset.transform.position.y - scrollspeed;
			MoveAsset.transform.position = position;
			if(MoveAsset.transform.position.y <= minlimit) {
				Vector3 clamped = MoveAsset.transform.position;
				clamped.y = minlimit;
				MoveAsset.transform.position = clamped;
			}
		}
		// moveleft adds scrollspeed to x and moveright subtracts it. The same maxlimit and
		// minlimit bound both axes.
		if(moveleft == true) {
			Vector3 position = MoveAsset.transform.position;
			position.x = MoveAsset.transform.position.x + scrollspeed;
			MoveAsset.transform.position = position;
			if(MoveAsset.transform.position.x >= maxlimit) {
				Vector3 clamped = MoveAsset.transform.position;
				clamped.x = maxlimit;
				MoveAsset.transform.position = clamped;
			}
		}
		else if(moveright == true) {
			Vector3 position = MoveAsset.transform.position;
			position.x = MoveAsset.transform.position.x - scrollspeed;
			MoveAsset.transform.position = position;
			if(MoveAsset.transform.position.x <= minlimit) {
				Vector3 clamped = MoveAsset.transform.position;
				clamped.x = minlimit;
				MoveAsset.transform.position = clamped;
			}
		}
	}
	
}

//REQUIRES VAR: MoveAsset
