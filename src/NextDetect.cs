/*
 * Moves a target object, aimplatform, to follow touches, with the target and mode set by other
 * scripts. In normal mode, a moving touch places the target at the touch's x on a fixed height and
 * carries ChildObj with it. In weapon-box mode, the target follows the touch freely unless the
 * weapon is locked. When all touches end in weapon-box mode, the highlight and collider objects
 * are re-attached to the target. The class also swaps the GUI picture and info for the chosen
 * weapon id.
 */
using System;
using System.Collections;
using UnityEngine;

public class NextDetect : MonoBehaviour
{
	[NonSerialized]
	static  public int movepos;
	public int addnumber;
	
	RaycastHit hit = new RaycastHit();
	public GameObject aimplatform;
	public GameObject weaponasset;
	public GameObject ChildObj;
	private Ray ray;
	public float platformposition= 5;
	public AudioClip pushsound;
	public bool weaponbox;
	public bool weaponlocked;
	private WeaponData weapondata;
	public GameObject ObjHighlight;
	public GameObject ObjCollider;
	

	public int weaponid= 1;
	public GameObject GUITransform;
	public Texture[] GUITransformTexture;
	
	public GameObject GUI_discription;
	public String[] GUI_discriptionText;
	
	public String weaponname;
	
	private StoreData storedata;
	
	public Texture LockedPicture;
	
	public bool StopDetection;
	
	
	public void  Start (){
		movepos = 0;
		// Start needs aimplatform assigned and scene objects named "ObjCollider" and
		// "ObjHighlight"; both objects are moved onto the target and parented to it so they follow
		// it.
		ObjCollider = GameObject.Find("ObjCollider");
		ObjCollider.transform.position = aimplatform.transform.position;
		ObjCollider.transform.parent = aimplatform.transform;
		ObjCollider.collider.enabled = false;
		ObjHighlight = GameObject.Find("ObjHighlight");
		ObjHighlight.transform.position = aimplatform.transform.position;
		ObjHighlight.transform.parent = aimplatform.transform;
		
		storedata = (StoreData)(GameObject.Find("xmlstorage").GetComponent("StoreData"));
	}
	 
	/// <summary>
	/// Touch is polled here, once per frame.
	/// </summary>
	public void Update (){
		if(Input.touchCount > 0)
         	CharacterActivated();
         	 if(Input.touchCount == 0 && weaponbox){
        	ObjHighlight.transform.position = aimplatform.transform.position;
        	ObjHighlight.transform.parent = aimplatform.transform;
        	
        	ChildObj.transform.parent = null;
        	
        	ObjCollider.transform.position = aimplatform.transform.position;
			ObjCollider.transform.parent = aimplatform.transform;
			// The collider is switched off while touching in weapon-box mode and is enabled again
			// only once no touch remains.
			ObjCollider.collider.enabled = true;
	}
	 }
	 
	 
	 
	
	public void  CharacterActivated (){
		if(StopDetection)
				return;
	
		
		if(weaponbox){
			ObjCollider.transform.position = aimplatform.transform.position;
			ObjCollider.transform.parent = aimplatform.transform;
			ObjCollider.collider.enabled = false;
			
        	ObjHighlight.transform.position = aimplatform.transform.position;
        	ObjHighlight.transform.parent = aimplatform.transform;
        	
		}
		
		for (int i=0; i<Input.touchCount; i++) {
			Touch t = Input.GetTouch(i);	
		
               // The moving touch's own position is used.
               if (t.phase == TouchPhase.Moved && Physics.Raycast(Camera.main.ScreenPointToRay (t.position), out hit)){
					Vector3 screenPos;                      
               		if(!weaponbox){
        				// The touch's y is multiplied by zero, so the height is always
        				// Screen.height / platformposition. With the default of 5 on a
        				// 1000-pixel-high screen, the target sits at screen y 200, 10 units from
        				// the camera.
        				screenPos = Camera.main.ScreenToWorldPoint(new Vector3(t.position.x, t.position.y * 0 +
        				   Screen.height/platformposition, 10));
        					aimplatform.transform.position = screenPos;
        					
        					ChildObj.transform.parent = aimplatform.transform;
        			}
        			
        			Vector3 screenPos2;
        			if(weaponbox && !weaponlocked){
        				screenPos2 = Camera.main.ScreenToWorldPoint(new Vector3(t.position.x, t.position.y, 8.5f));
        				aimplatform.transform.position = screenPos2;
        		}
        		
        	}
        	// When a touch is not moving in normal mode, ChildObj is detached so it stops
        	// following the target.
        	if(t.phase != TouchPhase.Moved){
        		if(!weaponbox)
        			ChildObj.transform.parent = null;
        	}
		}
	}
	
	
	public void  TransitionScene (){
		addnumber++;
		Debug.Log("touched");
	}
	
	// For weaponupgrade
	public void  UnlockedItem (){
		weapondata = (WeaponData)(weaponasset.GetComponent("WeaponData"));
		StartCoroutine(weapondata.UnlockedWeapon());
		Debug.Log("touched gui texture");
		
	}
	
 	public IEnumerator  ChangePictures (){
 		yield return new WaitForSeconds(0.1f);
		// weaponid is 1-based here, so id 1 selects texture 0 and info entry 0; weaponid must
		// therefore be at least 1.
		GUITransform.guiTexture.texture = GUITransformTexture[weaponid -1];
		storedata.ShowInfo(weaponid -1); // load individual info
		
		Debug.Log("changed pictures");
 	}
 	
 	public void BatchLockInfo(){
 		GUITransform.guiTexture.texture = LockedPicture;
 		weapondata = (WeaponData)(weaponasset.GetComponent("WeaponData"));
		weapondata.ShowBatchLock();
 	}
	
	

	
	public void  Main (){}
}
