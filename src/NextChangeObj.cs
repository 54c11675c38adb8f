/*
 * Makes this object selectable. Each left-click casts a ray from the mouse, and if the ray hits
 * this object's own collider, the object copies its target, child and settings into the shared
 * NextDetect component on "boardtouch". NextDetect's touch handling then drags that target. A
 * weapon box also passes its weapon id, name and locked state, and sets ButtonPopUpScript's locked
 * and batchlock flags before refreshing its buttons. Start must run first to cache both
 * components.
 */
using UnityEngine;

public class NextChangeObj : MonoBehaviour
{
	SlotEquip slotequip;
	NextDetect nextdetect;
	ButtonPopUpScript buttonpopupscript;
	GameObject boardtouch;
	public Vector3 OriSpotCache;
	
	RaycastHit hit = new RaycastHit();
	public GameObject nextobj;
	private Transform targetplatform;
	public float platformposition= 5;
	public bool weaponbox;
	public int weaponid= 1;
	private float Timer= 0;
	public GameObject OriSpot;
	public GameObject ChildObj;
	private Ray ray;
	public bool locked;
	public GameObject colliderbox;
	public GameObject equippedslot;
	public bool StopDetection;
	public bool batchlock;
	
	
	public void  Start (){
		boardtouch = GameObject.Find("boardtouch");
		nextdetect = (NextDetect)(boardtouch.GetComponent("NextDetect"));
		buttonpopupscript = (ButtonPopUpScript)(boardtouch.GetComponent("ButtonPopUpScript"));
		targetplatform = gameObject.transform;
	}
	public void  Update (){
		if(Input.GetMouseButtonDown(0)){
			ObjectActivated();
		}
		 // While no finger touches the screen, a weapon box adds up frame time. Once 0.2 seconds
		 // have passed, Timer is capped and the object snaps back to OriSpot every frame until the
		 // next click resets Timer.
		 if(Input.touchCount == 0 && weaponbox){
			Timer += Time.deltaTime;
			if(Timer >= 0.2f){
				Timer = 0.2f;
				gameObject.transform.position = OriSpot.transform.position;
			}
		}
	}
	
	public void  ObjectActivated (){
		Debug.Log("NextChangeObj");
			Timer = 0;
			ChildObj.transform.parent = gameObject.transform;
			
	
		// The hit is compared with this object's own collider, so clicks on any other collider
		// leave NextDetect unchanged.
		if(Physics.Raycast(Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.transform == targetplatform.collider.transform)
		{	
			
			if(StopDetection){
			nextdetect.StopDetection = true;
			
			}else if(!weaponbox){
				nextdetect.StopDetection = false;
			
				nextdetect.weaponbox = false;
				nextdetect.aimplatform = nextobj;
				nextdetect.ChildObj = ChildObj;
				nextdetect.platformposition = platformposition;
				
			}else if(weaponbox){
				nextdetect.aimplatform = nextobj;
				nextdetect.StopDetection = false;
				nextdetect.weaponbox = true;
				nextdetect.weaponasset = nextobj;
				nextdetect.weaponid = weaponid;
				nextdetect.weaponname = gameObject.name;
				if(!locked){
				 	buttonpopupscript.locked = false;
				 	buttonpopupscript.ButtonStatus();
				 	nextdetect.weaponlocked = false;
				}else if(locked){
				 	buttonpopupscript.locked = true;
				 	buttonpopupscript.ButtonStatus();
				 	nextdetect.weaponlocked = true;
				}
				if(batchlock){
					buttonpopupscript.batchlock = true;
					buttonpopupscript.ButtonStatus();
				}else if(!batchlock){
					buttonpopupscript.batchlock = false;
					buttonpopupscript.ButtonStatus();
				}
				
			}
		}
	}
	public void  Main (){}}
