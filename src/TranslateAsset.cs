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
				// Only moving touches on this texture scroll, so a held finger does not keep
				// scrolling.
				if(thistouch.phase == TouchPhase.Moved && GetComponent<GUITexture>().HitTest(thistouch.position) && (thistouch.phase != TouchPhase.Stationary)) {
					TransitionScene();
				}
			}
		}
	}
	
	public virtual void OnMouseDrag() {
		TransitionScene();
	}
	
	/// <summary>
	/// Each call moves MoveAsset by one scrollspeed step, then clamps. Vertical and horizontal are
	/// checked separately, so one call can move on both axes.
	/// </summary>
	public virtual void TransitionScene() {
		if(moveup == true) {
			// Up adds scrollspeed and clamps to maxlimit. With y 1.98, step 0.05 and maxlimit 2.0,
			// y becomes 2.0, not 2.03.
			float v = MoveAsset.transform.position.y + scrollspeed;
			Vector3 l = MoveAsset.transform.position;
			l.y = v;
			MoveAsset.transform.position = l;
			if(!(MoveAsset.transform.position.y < maxlimit)) {
				float u = maxlimit;
				Vector3 s = MoveAsset.transform.position;
				s.y = u;
				MoveAsset.transform.position = s;
			}
		}
		else if(movedown == true) {
			float p = MoveAsset.transform.position.y - scrollspeed;
			Vector3 m = MoveAsset.transform.position;
			m.y = p;
			MoveAsset.transform.position = m;
			if(!(MoveAsset.transform.position.y > minlimit)) {
				float n = minlimit;
				Vector3 r = MoveAsset.transform.position;
				r.y = n;
				MoveAsset.transform.position = r;
			}
		}
		// The x axis uses the same maxlimit and minlimit as y, so one pair of limits serves both
		// axes.
		if(moveleft == true) {
			float k = MoveAsset.transform.position.x + scrollspeed;
			Vector3 g = MoveAsset.transform.position;
			g.x = k;
			MoveAsset.transform.position = g;
			if(!(MoveAsset.transform.position.x < maxlimit)) {
				float i = maxlimit;
				Vector3 h = MoveAsset.transform.position;
				h.x = i;
				MoveAsset.transform.position = h;
			}
		}
		else if(moveright == true) {
			float t = MoveAsset.transform.position.x - scrollspeed;
			Vector3 q = MoveAsset.transform.position;
			q.x = t;
			MoveAsset.transform.position = q;
			if(!(MoveAsset.transform.position.x > minlimit)) {
				float u = minlimit;
				Vector3 v = MoveAsset.transform.position;
				v.x = u;
				MoveAsset.transform.position = v;
			}
		}
	}
	
}

//REQUIRES VAR: MoveAsset
